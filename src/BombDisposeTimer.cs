using UnityEngine;

/// <summary>
/// The race clock. activationTime starts from startTime and counts down in scaled time until the
/// race is won or lost; it never goes below 0.
/// </summary>
public class BombDisposeTimer : MonoBehaviour {
	public float startTime = 60;
	public static float activationTime;

	void Start () {
		activationTime = startTime;
	}

	void Update () {
		if (GuiController.gameOver || GuiController.missionComplete) {
			return;
		}
		activationTime -= Time.deltaTime;
		if (activationTime < 0) {
			activationTime = 0;
		}
	}
}
