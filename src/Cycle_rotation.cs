/*
 * Rotates DogFinalPosition to (-90, 90, 0) on start, then every three seconds alternates between
 * (-90, 90, 0) and (0, 0, 0). resetpos starts a fresh copy of itself after each pair.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cycle_rotation : MonoBehaviour {
	public GameObject DogFinalPosition;

	void Start () {

        DogFinalPosition.transform.localEulerAngles = new Vector3 (-90, 90, 0);
        StartCoroutine (resetpos ());
	}

    IEnumerator resetpos () {
        yield return new WaitForSeconds (3);


        DogFinalPosition.transform.localEulerAngles = new Vector3 (-90, 90, 0);
        yield return new WaitForSeconds (3);
        DogFinalPosition.transform.localEulerAngles = new Vector3 (0, 0, 0);

        StartCoroutine (resetpos ());
    }
}
