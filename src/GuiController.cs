/*
 * Runs the race's UI and end-of-race flow. Start resets the static race flags, which outlive scene
 * reloads, and sets totalLaps. LapSystem sets gameOver or missionComplete, and Update calls
 * GameManager each frame to switch panels, checking pause first, then game over, then mission
 * complete. A win, after 0.5 s, freezes the player's and enemies' animators and advances the
 * championship round; 2 s later it adds 200 Reward and shows the complete panel. BtnController
 * routes button names by whichever panel is active, setting loadedLevelName before it activates
 * the loading panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GuiController : MonoBehaviour
{

    public GameObject THREtwoOneGo;
    public GameObject fad;
    /// <summary>
    /// Static flags shared with LapSystem and Knockout_Cycle; Start clears them because static
    /// values survive a scene reload.
    /// </summary>
    public static bool gameOver, missionComplete;
    public GameObject loadingPanel, ObjectivePanel, GamePlayPanel, PausePanel, GameOverPanel, MissionCompletePanel;

    public string[] message;
    public Text missionBonusText, timeBonusText, totalScoreText;
    public Text gameOverReasonText;
    /// <summary>
    /// Copied into gameOverReasonText by Update on every frame.
    /// </summary>
    public static string strGameOverReason;
    /// <summary>
    /// Guards GameManager so the mission-complete sequence is scheduled only once per race.
    /// </summary>
    bool isMissionCompleteApear;
    public static bool isPauseOpen;
    public static bool isPauseClose;
    public float letterPause = 0.2f;
    string currentWord = string.Empty;
    public AudioClip[] typingSound;
    public Animator anim;
    public GameObject[] enemies;
    Animator enemyAnim;

    /// <summary>
    /// While true, GameManager keeps the pause panel shown and skips both end-of-race branches.
    /// </summary>
    public static bool pause = false;
    public Text txt_playerPosition;
    public Text go_txt_playerPosition;

    /// <summary>
    /// Set in Start and read by LapSystem for its win check, lap label and loss threshold.
    /// </summary>
    public static int totalLaps;

    void OnSounds () {
        THREtwoOneGo.SetActive (true);
    }
    public GameObject[] flags;
    /// <summary>
    /// Shows the countdown object one second after enabling. For countryID 1 to 8 it shows
    /// flags[countryID - 1] and hides the other seven; for example, countryID 3 leaves only
    /// flags[2] active. Any other value, including a missing key read as 0, leaves the flags
    /// untouched. flags needs at least eight entries.
    /// </summary>
    void OnEnable () {
        Invoke ("OnSounds", 1f);
        if (PlayerPrefs.GetInt ("countryID") == 1) {
            flags[0].SetActive (true);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 2) {
            flags[0].SetActive (false);
            flags[1].SetActive (true);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 3) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (true);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 4) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (true);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 5) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (true);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 6) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (true);
            flags[6].SetActive (false);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 7) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (true);
            flags[7].SetActive (false);
        } else if (PlayerPrefs.GetInt ("countryID") == 8) {
            flags[0].SetActive (false);
            flags[1].SetActive (false);
            flags[2].SetActive (false);
            flags[3].SetActive (false);
            flags[4].SetActive (false);
            flags[5].SetActive (false);
            flags[6].SetActive (false);
            flags[7].SetActive (true);
        }
    }

    void Start () {
        // Numbers this class passes to Constant.changeState: 2 when play starts or resumes, 3 on
        // game over or a win, 4 on pause, 1 when heading to the menu.
        Constant.instance.changeState(2);
        anim = GameObject.FindWithTag ("Player").GetComponent<Animator> ();
        // After this loop enemyAnim holds only the last enemy's Animator; Ruk fetches each one
        // again.
        foreach (GameObject e in enemies) {
            enemyAnim = e.GetComponent<Animator> ();

        }
        strGameOverReason = "You must tap  'Quickly'  to win the Race !!!";
        // Stored levels above 7 are written back as 7.
        if (PlayerPrefs.GetInt ("SelectLevel") >= 7) {
            PlayerPrefs.SetInt ("SelectLevel", 7);
        }
        PlayerPrefs.SetInt ("SelectDog", PlayerSelection_Script.BIKEIndex);
        // Undoes a timeScale of 0 that the pause button may have left behind.
        Time.timeScale = 1;
        pause = false;
        gameOver = false;
        missionComplete = false;
        isMissionCompleteApear = false;
        PlayerPrefs.SetInt ("missionComplete", 0);
        // Both modes race 2 laps. LapSystem compares Lnum against totalLaps.
        if (LevelSelection_Script.modeSelection == "FreeStyle") {
            totalLaps = 2;
        } else if (LevelSelection_Script.modeSelection == "ChampionShip") {
            totalLaps = 2;
        }
        Debug.Log ("开始游戏");


    }

    /// <summary>
    /// On every frame that gameOver holds, the game-over branch repeats its panel changes and
    /// changeState(3). The mission-complete branch uses isMissionCompleteApear to schedule the
    /// dialogue only once, 0.5 s later.
    /// </summary>
    void GameManager () {
        if (pause) {
            PausePanel.SetActive (true);
        } else if (gameOver) {
            PausePanel.SetActive (false);
            GamePlayPanel.SetActive (false);
            GameOverPanel.SetActive (true);
            Constant.instance.changeState(3);

        } else if (missionComplete) {
            PausePanel.SetActive (false);
            GamePlayPanel.SetActive (false);
            if (!isMissionCompleteApear) {
                isMissionCompleteApear = true;
                Invoke ("MissionCompleteDialogueApear", 0.5f);
            }
        }

    }


    /// <summary>
    /// Takes animation control from PlayerAnimator and from each enemy's AIAnimator by disabling
    /// them. It then sets the Final bool and clears the five stroke bools. Each enemy needs both an
    /// AIAnimator and an Animator.
    /// </summary>
    void Ruk () {
        GameObject.FindWithTag ("Player").GetComponent<PlayerAnimator> ().enabled = false;
        anim.SetBool ("Final", true);
        anim.SetBool ("Swimming", false);
        anim.SetBool ("Scuba swim", false);
        anim.SetBool ("Breast stroke", false);
        anim.SetBool ("Back stroke", false);
        anim.SetBool ("Butterfly", false);
        foreach (GameObject e in enemies) {
            e.GetComponent<AIAnimator> ().enabled = false;
            enemyAnim = e.GetComponent<Animator> ();
            enemyAnim.SetBool ("Final", true);
            enemyAnim.SetBool ("Swimming", false);
            enemyAnim.SetBool ("Scuba swim", false);
            enemyAnim.SetBool ("Breast stroke", false);
            enemyAnim.SetBool ("Back stroke", false);
            enemyAnim.SetBool ("Butterfly", false);
        }

    }

    /// <summary>
    /// Runs Ruk on the next Invoke tick and MissionCompleteShow 2 s later. In ChampionShip mode it
    /// moves the stored round one step, from 1→2 up to 4→5. Round 5, or any other value, is left
    /// unchanged, so winning the final keeps the round at 5.
    /// </summary>
    void MissionCompleteDialogueApear () {

        Invoke ("Ruk", 0);
        Invoke ("MissionCompleteShow", 2);
        Constant.instance.changeState(3);
        if (LevelSelection_Script.modeSelection == "ChampionShip") {
            if (PlayerPrefs.GetInt ("round") == 1) {
                PlayerPrefs.SetInt ("round", 2);

            } else if (PlayerPrefs.GetInt ("round") == 2) {
                PlayerPrefs.SetInt ("round", 3);

            } else if (PlayerPrefs.GetInt ("round") == 3) {
                PlayerPrefs.SetInt ("round", 4);

            } else if (PlayerPrefs.GetInt ("round") == 4) {
                PlayerPrefs.SetInt ("round", 5);

            }
        }
    }
    /// <summary>
    /// Appends one character of message[SelectLevel] to currentWord per step, waiting a frame and
    /// then letterPause seconds each time; message needs an entry at index SelectLevel. While
    /// ActiveObjects.activewait is false and the word is unfinished, timeScale is held at 1.
    /// </summary>
    IEnumerator TypeText () {
        foreach (char letter in message[PlayerPrefs.GetInt ("SelectLevel")].ToCharArray ()) {
            currentWord += letter;
            if (!ActiveObjects.activewait) {
                if (currentWord.Length != message[PlayerPrefs.GetInt ("SelectLevel")].Length) {
                    Time.timeScale = 1;
                }
            }
            yield return 0;
            yield return new WaitForSeconds (letterPause);
        }
    }

    /// <summary>
    /// Adds 200 to the stored Reward every time it runs, before showing the panel.
    /// </summary>
    void MissionCompleteShow () {
        PlayerPrefs.SetInt ("Reward", PlayerPrefs.GetInt ("Reward") + 200);
        MissionCompletePanel.SetActive (true);
    }

    /// <summary>
    /// The time bonus is the truncated BombDisposeTimer.activationTime times 10; for example, 12.7
    /// shows 120.
    /// </summary>
    void Update () {
        int t = (int) BombDisposeTimer.activationTime;
        timeBonusText.text = "" + (t * 10);
        totalScoreText.text = "" + PlayerPrefs.GetInt ("Reward");
        gameOverReasonText.text = "" + strGameOverReason;
        GameManager ();

        // Once the race ends, first place goes to txt_playerPosition; other places go to
        // go_txt_playerPosition with an ordinal suffix, so PlayerPosition 3 shows 3rd.
        if (gameOver || missionComplete) {

            if (LapSystem.PlayerPosition == 1) {
                txt_playerPosition.text = LapSystem.PlayerPosition + "st";

            }
            if (LapSystem.PlayerPosition == 2) {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "nd";
            } else if (LapSystem.PlayerPosition == 3) {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "rd";
            } else {
                go_txt_playerPosition.text = LapSystem.PlayerPosition + "th";
            }

        }
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so each block reacts only while its panel is
    /// showing. Several blocks can run in one call: Pause activates PausePanel, and the PausePanel
    /// block then runs with the same name.
    /// </summary>
    public void BtnController (string btnName) {
        if (GameObject.Find ("GamePlayPanel")) {
            if (btnName == "Pause") {
                isPauseOpen = true;
                GamePlayPanel.SetActive (false);
                PausePanel.SetActive (true);
                pause = true;
                // timeScale 0 halts time-based updates until Resume, Restart or Menu on the pause
                // panel sets it back to 1.
                Time.timeScale = 0f;
                Constant.instance.changeState(4);
                Debug.Log ("暂停");

            }
        }
        if (GameObject.Find ("GameOverPanel")) {
            if (btnName == "Restart") {
                Time.timeScale = 1;
                // loadedLevelName is set before loadingPanel is activated because Loading reads
                // the static name when its object is enabled.
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loadingPanel.SetActive (true);
            } else if (btnName == "Menu") {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive (true);
                Constant.instance.changeState(1);
            } else if (btnName == "Video") {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive (true);
            }
        }
        if (GameObject.Find ("PausePanel")) {
            isPauseOpen = true;
            if (btnName == "Resume") {
                pause = false;
                GamePlayPanel.SetActive (true);
                PausePanel.SetActive (false);
                Time.timeScale = 1;
                Constant.instance.changeState(2);

            } else if (btnName == "Restart") {
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loadingPanel.SetActive (true);
            } else if (btnName == "Menu") {
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive (true);
                Constant.instance.changeState(1);

            }
        }
        if (GameObject.Find ("MissionCompletePanel")) {
            // Next reloads GamePlay with the stored round already advanced by the win.
            if (btnName == "Next") {
                Time.timeScale = 1;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loadingPanel.SetActive (true);
            } else if (btnName == "Menu") {
                LevelSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive (true);
                Constant.instance.changeState(1);
            }

        }
    }
}
