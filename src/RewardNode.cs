/*
 * Persists across scene loads and fires Constant's reward and order events, which hold the
 * callbacks from openVideo and pay. budan stores the pref "budan"+sNum as 1, so sNum "2" gives
 * "budan2". The Delete key clears every pref.
 */
using UnityEngine;

public class RewardNode : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this);
    }

    public void RewardSuccess()
    {
        Debug.Log("RewardSuccess");
        Constant.instance.rewardEvent.Invoke();
    }

    public void buySuccess()
    {
        Debug.Log("buySuccess");
        Constant.instance.orderEvent.Invoke();
    }

    public void budan(string sNum)
    {
        Debug.Log("budan" + sNum);
        PlayerPrefs.SetInt("budan" + sNum, 1);
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
