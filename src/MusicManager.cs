/*
 * Keeps the global audio volume and the on/off icons in step with the "music" pref, which defaults
 * to 1. The pref is re-read every frame, so a setMusic call from a button takes effect on the next
 * frame. Values other than 0 or 1 change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicManager : MonoBehaviour
{
    public GameObject music_on;
    public GameObject music_off;
    void Awake() {

        if (!PlayerPrefs.HasKey("music"))
        {
            PlayerPrefs.SetInt("music", 1);
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            AudioListener.volume = 1;
            music_on.SetActive(true);
            music_off.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("music") == 0)
        {
            AudioListener.volume = 0;
            music_on.SetActive(false);
            music_off.SetActive(true);
        }
    }

    public void setMusic(int num)
    {
        PlayerPrefs.SetInt("music", num);
    }
}
