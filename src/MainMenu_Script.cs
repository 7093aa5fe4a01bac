/*
 * Main menu. Start keeps the screen awake, restores volume, resets the shared knockout counter and
 * reports state 1 to Constant. Play opens country selection after a one-second delay, Rate and
 * More open a store page, quit calls Constant.exit, and CloseBotton returns from the tournament,
 * style and mode panels to the menu.
 */
using UnityEngine;

public class MainMenu_Script : MonoBehaviour
{


    public GameObject Bi_CycleSelection;
    public GameObject Country_selection;
    public GameObject Menu;

    public GameObject selectionbikes;
    public GameObject Tourni;
    public GameObject SelectStyles;
    public GameObject selectMode;
    void Start () {
        AudioListener.volume = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Counter is static, so it is cleared here before any new race.
        Knockout_Cycle.Counter = 0;
        Constant.instance.changeState(1);
    }
    public void Gellary () {
        gameObject.SetActive (false);
        Bi_CycleSelection.SetActive (true);
    }
    void Update () {

    }

    public void quit () {
        Debug.Log("退出");
        Constant.instance.exit();
    }
    public void BtnController (string btnName) {
        switch (btnName) {
            case "Play":
                // Country selection appears one second after the tap, through PlayButton.
                Invoke ("PlayButton", 1f);
                break;
            case "Rate":
                Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
                break;
            case "More":
                Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
                break;
        }

    }

    public void CloseBotton () {
        Menu.SetActive (true);
        Tourni.SetActive (false);
        SelectStyles.SetActive (false);
        selectMode.SetActive (false);
        Constant.instance.changeState(1);
    }

    void PlayButton () {
        Country_selection.SetActive (true);
        Menu.SetActive (false);
        gameObject.SetActive (false);
    }

}
