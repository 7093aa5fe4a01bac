/*
 * When enabled, starts loading the scene named by LevelSelection_Script.loadedLevelName
 * asynchronously.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	void OnEnable() {
		Application.LoadLevelAsync (LevelSelection_Script.loadedLevelName);
	}
}
