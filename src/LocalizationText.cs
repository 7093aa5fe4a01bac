using UnityEngine;
using UnityEngine.UI;

public class LocalizationText : MonoBehaviour {

	public string key = " ";
	// Use this for initialization
	void Start () {
		GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(key);
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame so a language switch updates the text; a missing key yields null.
		if(GetComponent<Text>().text == LocalizationManager.GetInstance.GetValue(key)){
			return;
		}
		GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(key);
	}
}
