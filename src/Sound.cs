/*
 * Sound toggle: the label button flips the stored Sound key, 1 for off and 0 for on. Update
 * reapplies it each frame by pausing or resuming AudioListener and resetting the on/off label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound : MonoBehaviour {

	public Text SoundOn;

	void Start () {

	}

	/// <summary>
	/// The choice is made from the label text, which Update keeps in step with the stored key.
	/// </summary>
	public void ChangSound () {
		if (SoundOn.text == "声音：开") {
			SoundOn.text = "声音：关";
			PlayerPrefs.SetInt ("Sound", 1);
		} else {
			SoundOn.text = "声音：开";
			PlayerPrefs.SetInt ("Sound", 0);
		}

	}
	void Update () {
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundOn.text = "声音：关";
			AudioListener.pause = true;
		} else {
			SoundOn.text = "声音：开";
			AudioListener.pause = false;
		}
	}
}
