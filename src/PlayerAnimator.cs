using UnityEngine;

/// <summary>
/// Keeps the stroke chosen in the "style" pref on this racer's Animator: 1 Butterfly, 2 Back
/// stroke, 3 Breast stroke, 4 Scuba swim, anything else Swimming. GuiController.Ruk disables it
/// when the race ends.
/// </summary>
public class PlayerAnimator : MonoBehaviour {

	void Update () {
		string stroke = "Swimming";
		switch (PlayerPrefs.GetInt ("style")) {
			case 1:
				stroke = "Butterfly";
				break;
			case 2:
				stroke = "Back stroke";
				break;
			case 3:
				stroke = "Breast stroke";
				break;
			case 4:
				stroke = "Scuba swim";
				break;
		}
		GetComponent<Animator> ().SetBool (stroke, true);
	}
}
