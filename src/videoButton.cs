/*
 * Shows two video-unlock buttons unless their "btn1" or "btn2" pref is 1, or Constant.getReward
 * reports false, as it does in test mode. Each unlock opens a video whose callback sets the pref
 * to 1 and hides the button, so the button stays hidden on later starts.
 */
using UnityEngine;

public class videoButton : MonoBehaviour
{
    public GameObject btn1;
    public GameObject btn2;

    // Start is called before the first frame update
    public void Start()
    {
        btn1.SetActive(PlayerPrefs.GetInt("btn1") == 1 ? false : true);
        if (!Constant.instance.getReward())
        {
            btn1.SetActive(false);
        }
        btn2.SetActive(PlayerPrefs.GetInt("btn2") == 1 ? false : true);
        if (!Constant.instance.getReward())
        {
            btn2.SetActive(false);
        }
    }

    public void VideoUnlockGame_1()
    {
        Constant.instance.openVideo(delegate ()
        {
            PlayerPrefs.SetInt("btn1", 1);
            btn1.SetActive(false);
        });
    }

    public void VideoUnlockGame_2()
    {
        Constant.instance.openVideo(delegate ()
        {
            PlayerPrefs.SetInt("btn2", 1);
            btn2.SetActive(false);
        });
    }
}
