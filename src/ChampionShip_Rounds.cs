/*
 * Championship round picker: each round button stores its round number, 1 to 5, under the "round"
 * preference, names GamePlay as the scene to load and shows the loading object. Awake finds the
 * round objects by name and turns a missing round value, which GetInt reads as 0, into 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampionShip_Rounds : MonoBehaviour {
	GameObject round1, round2, quarterfinal, semi, finale;
	public GameObject loading;

	public GameObject Button;
	public GameObject Buttona;
	public GameObject Buttonb;
	public GameObject Buttonc;
	public GameObject Buttond;

	void Awake () {
		round1 = GameObject.Find ("Round1");
		round2 = GameObject.Find ("Round2");
		quarterfinal = GameObject.Find ("Quater Final");
		semi = GameObject.Find ("Semi Final");
		finale = GameObject.Find ("Final");

		// Only the first round's button is made interactable here; GameObject.Find sees only
		// active objects, so Round1 must be active under that exact name.
		round1.GetComponent<Button> ().interactable = true;

		if (PlayerPrefs.GetInt ("round") == 0) {
			PlayerPrefs.SetInt ("round", 1);
		}
	}

	void Start () {


	}

	/// <summary>
	/// The five round handlers differ only in the stored number; GuiController advances that number
	/// after a championship win.
	/// </summary>
	public void Round1 () {
		PlayerPrefs.SetInt ("round", 1);
		LevelSelection_Script.loadedLevelName = "GamePlay";
		loading.SetActive (true);
	}

	public void Round2 () {
		PlayerPrefs.SetInt ("round", 2);
		LevelSelection_Script.loadedLevelName = "GamePlay";
		loading.SetActive (true);
	}

	public void QuarerFinal () {
		PlayerPrefs.SetInt ("round", 3);
		LevelSelection_Script.loadedLevelName = "GamePlay";
		loading.SetActive (true);
	}

	public void SemiFinal () {
		PlayerPrefs.SetInt ("round", 4);
		LevelSelection_Script.loadedLevelName = "GamePlay";
		loading.SetActive (true);
	}

	public void Final () {
		PlayerPrefs.SetInt ("round", 5);
		LevelSelection_Script.loadedLevelName = "GamePlay";
		loading.SetActive (true);
	}
}
