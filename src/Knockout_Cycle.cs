/*
 * In ChampionShip mode, stores a cleared key for rounds 2 to 5 once missionComplete is set. It
 * also hides one opponent object for each key already stored: Cycle 2 hides Dalmatian, Cycle 4
 * dog1, Cycle 3 Chart and Cycle 5 Dobermann. The keys persist in PlayerPrefs, so opponents stay
 * hidden in later races.
 */
using UnityEngine;

public class Knockout_Cycle : MonoBehaviour {
	public bool Knockout;
	/// <summary>
	/// Static count of trigger entries shared with LapSystem; it is reset here, in LapSystem.Start
	/// and in the main menu.
	/// </summary>
	public static int Counter;

	public GameObject Dalmatian;
	public GameObject dog1;
	public GameObject Chart;
	public GameObject Dobermann;
	public GameObject Dobermann1;
	GameObject Dogplayer;

	void Start () {
		Knockout = false;
		Counter = 0;
		Dogplayer = GameObject.FindGameObjectWithTag ("Player");
	}

	/// <summary>
	/// The round is read live each frame. After GuiController advances it on a win, the key for the
	/// new value is also written while missionComplete is still true.
	/// </summary>
	void Update () {
		if (LevelSelection_Script.modeSelection == "ChampionShip") {
			if (PlayerPrefs.GetInt ("round") == 2 && GuiController.missionComplete) {
				PlayerPrefs.SetInt ("Cycle 2", 1);
			}

			if (PlayerPrefs.GetInt ("round") == 3 && GuiController.missionComplete) {
				PlayerPrefs.SetInt ("Cycle 4", 1);
			}

			if (PlayerPrefs.GetInt ("round") == 4 && GuiController.missionComplete) {
				PlayerPrefs.SetInt ("Cycle 3", 1);
			}

			if (PlayerPrefs.GetInt ("round") == 5 && GuiController.missionComplete) {
				PlayerPrefs.SetInt ("Cycle 5", 1);
			}


			if (PlayerPrefs.GetInt ("Cycle 2") == 1) {
				Dalmatian.SetActive (false);
			}

			if (PlayerPrefs.GetInt ("Cycle 4") == 1) {
				dog1.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Cycle 3") == 1) {
				Chart.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Cycle 5") == 1) {
				Dobermann.SetActive (false);
			}


		}

	}
}
