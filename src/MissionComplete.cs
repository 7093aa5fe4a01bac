/*
 * Pays a level's completion reward each time its object is enabled and unlocks the next level. For
 * SelectLevel 0 to 8 the bonus is 200 times (level + 1). TotalCoins grows by that bonus plus the
 * truncated BombDisposeTimer.activationTime times 10; level 2 at 15.9 adds 600 + 150 = 750.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour
{

    /// <summary>
    /// Static and reset to 0 on every enable, so it stays 0 for levels outside 0 to 8, which pay
    /// nothing.
    /// </summary>
    public static int missionCompleteBonus;

    void OnEnable () {
        missionCompleteBonus = 0;
        // Each branch runs on every enable, so showing the object again pays again.
        if (PlayerPrefs.GetInt ("SelectLevel") == 0) {
            missionCompleteBonus = 200;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 1) {
            missionCompleteBonus = 400;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 2) {
            missionCompleteBonus = 600;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 3) {
            missionCompleteBonus = 800;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 4) {
            missionCompleteBonus = 1000;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 5) {
            missionCompleteBonus = 1200;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 6) {
            missionCompleteBonus = 1400;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 7) {
            missionCompleteBonus = 1600;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        } else if (PlayerPrefs.GetInt ("SelectLevel") == 8) {
            missionCompleteBonus = 1800;
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + ((int) BombDisposeTimer.activationTime * 10));
        }

        // Below 8, SelectLevel advances and then the key Level plus (new level + 1) is set; 2
        // becomes 3 and Level4 is set to 1. At 8 nothing changes.
        if (PlayerPrefs.GetInt ("SelectLevel") < 8) {
            PlayerPrefs.SetInt ("SelectLevel", PlayerPrefs.GetInt ("SelectLevel") + 1);
            PlayerPrefs.SetInt ("Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
        }
    }
}
