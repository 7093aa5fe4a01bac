/*
 * Shows the zh or en sprite matching LocalizationManager's language. It checks every frame and
 * swaps the sprite only when the language changes; any other language value leaves the current
 * sprite in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationImage : MonoBehaviour {

	public string key = string.Empty;
	public Sprite zh;
	public Sprite en;
	// Use this for initialization
	void Start () {
		key = LocalizationManager.GetInstance.language;
		if(key == "zh"){
			GetComponent<Image>().sprite = zh;
		}
		if(key == "en"){
			GetComponent<Image>().sprite = en;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(key == LocalizationManager.GetInstance.language){
			return;
		}
		key = LocalizationManager.GetInstance.language;
		if(key == "zh"){
			GetComponent<Image>().sprite = zh;
		}
		if(key == "en"){
			GetComponent<Image>().sprite = en;
		}
	}
}
