/*
 * Shows Img at start; when a Player-tagged collider enters this trigger, destroys the object named
 * Start_Gate and hides Img.
 */
using UnityEngine;

public class DoorEnter : MonoBehaviour {
	public GameObject Cycle;

	public GameObject Img;

	void Start () {
		Img.SetActive (true);
	}

	void OnTriggerEnter (Collider col) {
		if (col.transform.tag == "Player") {
			Destroy (GameObject.Find ("Start_Gate"));
			Img.SetActive (false);
		}
	}
}
