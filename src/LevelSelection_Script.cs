/*
 * Mode and style selection screen. It holds two statics read across scenes: modeSelection, either
 * FreeStyle or ChampionShip, and loadedLevelName, which Loading reads when its object is enabled.
 * Start shows or hides the video-unlock buttons using PlayerPrefs keys and Constant's reward
 * availability. FreeStyle opens the style panel, whose buttons store a style number from 1 to 5
 * and load GamePlay. ChampionShip opens the tournament panel, and the video callbacks store unlock
 * keys.
 */
using UnityEngine;

public class LevelSelection_Script : MonoBehaviour
{

    public GameObject loading;
    public GameObject Tourni, DogSelection, SelectMode;
    public static string loadedLevelName;
    public static string modeSelection;
    public GameObject selectionbikes, SelectModeStyles, VideoButton;
    public GameObject[] VideoBtn;
    public string[] BtnStr;
    void Start () {
        #region 体验
        // mode2 is set to 1 by the WatchVideoUnlock callback; once it is set, the button stays
        // hidden.
        if (PlayerPrefs.GetInt ("mode2") == 1) {
            VideoButton.SetActive (false);
        } else {
            VideoButton.SetActive (true);
        }
        // Whatever the unlock keys say, every video button is hidden when
        // Constant.instance.getReward() returns false.
        if (!Constant.instance.getReward())
        {
            VideoButton.SetActive(false);
        }
                // Fills BtnStr with btn0, btn1 and so on, one per VideoBtn, so BtnStr must be at
                // least as long as VideoBtn. WatchVideoUnlockTourni relies on these names.
                for (int i = 0; i < VideoBtn.Length; i++)
                {
                    BtnStr[i] = "btn" + i;
                    if (PlayerPrefs.GetInt(BtnStr[i]) == 1)
                    {
                        VideoBtn[i].SetActive(false);
                    }
                    else
                    {
                        VideoBtn[i].SetActive(true);
                    }
                    if (!Constant.instance.getReward())
                    {
                        VideoBtn[i].SetActive(false);
                    }
                }

        #endregion
    }
    /// <summary>
    /// Every frame, sets GO1 to GO5 for BIKEIndex 0 to 4; any other index writes nothing.
    /// </summary>
    void Update () {
        if (PlayerSelection_Script.BIKEIndex == 0) {
            PlayerPrefs.SetInt ("GO1", 1);
        } else if (PlayerSelection_Script.BIKEIndex == 1) {
            PlayerPrefs.SetInt ("GO2", 1);
        } else if (PlayerSelection_Script.BIKEIndex == 2) {
            Debug.Log ("eade");
            PlayerPrefs.SetInt ("GO3", 1);

        } else if (PlayerSelection_Script.BIKEIndex == 3) {
            PlayerPrefs.SetInt ("GO4", 1);

        } else if (PlayerSelection_Script.BIKEIndex == 4) {
            PlayerPrefs.SetInt ("GO5", 1);

        }

    }

    public void Back () {
        DogSelection.SetActive (true);
        gameObject.SetActive (false);
        selectionbikes.SetActive (true);
    }


    /// <summary>
    /// The style is chosen afterwards on the style panel, whose buttons set loadedLevelName and
    /// show loading.
    /// </summary>
    public void FreeStyle () {
        SelectModeStyles.SetActive (true);

        modeSelection = "FreeStyle";
        SelectMode.SetActive (false);
        Constant.instance.changeState(6);

    }
    public void ChampionShip () {
        modeSelection = "ChampionShip";
        // loadedLevelName is set now, before any round is chosen.
        loadedLevelName = "GamePlay";

        Tourni.SetActive (true);
        SelectMode.SetActive (false);
        Constant.instance.changeState(6);

    }
    /// <summary>
    /// The style buttons store 1 for ButterFly, 2 BackStroke, 3 BreastStroke, 4 ScobeSwim and 5
    /// FreeStyleAnim under style, then load GamePlay.
    /// </summary>
    public void ButterFly () {
        PlayerPrefs.SetInt ("style", 1);
        SelectModeStyles.SetActive (false);
        loadedLevelName = "GamePlay";
        loading.SetActive (true);
    }

    public void BackStroke () {
        PlayerPrefs.SetInt ("style", 2);
        SelectModeStyles.SetActive (false);
        loadedLevelName = "GamePlay";
        loading.SetActive (true);
    }

    public void BreastStroke () {
        PlayerPrefs.SetInt ("style", 3);
        SelectModeStyles.SetActive (false);
        loadedLevelName = "GamePlay";
        loading.SetActive (true);
    }
    public void ScobeSwim () {
        PlayerPrefs.SetInt ("style", 4);
        SelectModeStyles.SetActive (false);
        loadedLevelName = "GamePlay";
        loading.SetActive (true);
    }

    public void FreeStyleAnim () {
        PlayerPrefs.SetInt ("style", 5);
        SelectModeStyles.SetActive (false);
        loadedLevelName = "GamePlay";
        loading.SetActive (true);
    }

    public void WatchVideoUnlock () {

        // The callback passed to openVideo stores mode2 as 1 and hides the button.
        Constant.instance.openVideo(()=>{
             PlayerPrefs.SetInt ("mode2", 1);
                VideoButton.SetActive (false);
        });
    }
    //----锦标赛视频解锁-----
    public void WatchVideoUnlockTourni (GameObject gameObject) {
        // The parameter named gameObject hides the inherited gameObject property, so the callback
        // acts on the tapped button, not this component's object. The button's index in VideoBtn
        // picks the BtnStr key to store as 1, so Start must already have filled BtnStr.
        Constant.instance.openVideo(()=>{
                for (int i = 0; i < VideoBtn.Length; i++)
                {
                    if (gameObject == VideoBtn[i])
                    {
                        PlayerPrefs.SetInt(BtnStr[i], 1);
                        break;
                    }
                }
                gameObject.SetActive(false);
           	 });
    }
}
