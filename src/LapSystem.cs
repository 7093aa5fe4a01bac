/*
 * Lap trigger that counts every collider entering it in Knockout_Cycle.Counter and counts the
 * player's laps in Lnum. On the player's final lap, the shared count decides win or loss and the
 * finishing position. Update refreshes the lap label, disables the trigger once the race is
 * decided and declares a loss when the count grows too high.
 */
using UnityEngine;
using UnityEngine.UI;

public class LapSystem : MonoBehaviour
{

    public Text Lapcounter;
    /// <summary>
    /// Static so that other scripts can read it; Start resets both because statics survive scene
    /// reloads.
    /// </summary>
    public static int Lnum;
    public static int PlayerPosition;
    void Start () {
        AudioListener.volume = 1;
        Lnum = 0;
        PlayerPosition = 0;
        Knockout_Cycle.Counter = 0;
        Lapcounter.text = GuiController.totalLaps + "";
    }

    void OnTriggerEnter (Collider col) {
        // Every entry is counted, from any racer, before the player check, so Counter reflects
        // crossings by all racers.
        Knockout_Cycle.Counter++;

        // The player's laps stop counting once the race is decided.
        if (col.transform.tag == "Player" && !GuiController.missionComplete && !GuiController.gameOver) {
            Lnum++;
        }
        //------==模式2==-----
        if (LevelSelection_Script.modeSelection == "ChampionShip") {


            Debug.Log ("GuiController.totalLaps :" + GuiController.totalLaps + "Lnum :" + Lnum);
            // On the final lap the player wins only when Counter equals 6*Lnum - 5. For 2 laps
            // that is 7: six earlier entries, then the player's own entry as the first of lap two.
            // PlayerPosition is Counter minus 6 per completed lap, so Counter 9 on lap 2 gives 3.
            if (GuiController.totalLaps == Lnum) {
                // The finish is matched by the collider's name containing Player, while Lnum
                // counts by the Player tag.
                if (col.gameObject.name.Contains ("Player")) {
                    if (Knockout_Cycle.Counter == (5 * (Lnum - 1) + Lnum)) {
                        GuiController.missionComplete = true;

                    }
                    else{
                        GuiController.gameOver = true;

                    }
                    if(Lnum>1){
                    PlayerPosition = Knockout_Cycle.Counter-(6*(Lnum-1));
                    }
                    else{
                        PlayerPosition = Knockout_Cycle.Counter;
                    }
                    Debug.Log("PlayerLabel Pos : "+PlayerPosition);
                    Debug.Log("模式2结束");

                }
            }
        }
        //------==模式1自由模式 ==-----
        if (LevelSelection_Script.modeSelection == "FreeStyle") {
            // FreeStyle uses the same win rule and position formula as ChampionShip.
            if (GuiController.totalLaps == Lnum) {
                if (col.gameObject.name.Contains ("Player")) {
                if (Knockout_Cycle.Counter == (5 * (Lnum - 1) + Lnum)) {
                    Debug.Log(Lnum+"成功" );
                    Debug.Log(Knockout_Cycle.Counter+"成功" );
                    GuiController.missionComplete = true;
                }
                 else{
                    Debug.Log(Lnum+"失败" );
                    Debug.Log(Knockout_Cycle.Counter+"失败" );
                     GuiController.gameOver = true;
                 }
                    if(Lnum>1){
                    PlayerPosition = Knockout_Cycle.Counter-(6*(Lnum-1));
                    }
                    else{
                        PlayerPosition = Knockout_Cycle.Counter;
                    }
                    Debug.Log("模式1结束");
                }

            }
        }
    }

    void Update () {

        if (GuiController.gameOver || GuiController.missionComplete) {
            // Disabling the collider stops further OnTriggerEnter calls, so Counter and Lnum
            // freeze at the result.
            GetComponent<Collider> ().enabled = false;
        }

        // Replaces the plain totalLaps text set in Start with laps over total, for example 1/2.
        Lapcounter.text = Lnum + "/" + GuiController.totalLaps + "";

        // Ends the race as lost once Counter reaches totalLaps*5, which is 10 for 2 laps, without a
        // win.
        if (Knockout_Cycle.Counter >= GuiController.totalLaps * 5  && !GuiController.missionComplete) {
            GuiController.gameOver = true;
                        Debug.Log("来到这里");

        }
    }
}
