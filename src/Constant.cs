/*
 * Bridges the game to the Android activity. It is a scene-wide singleton that reads flags, the
 * channel and the age from Java, forwards actions such as exit and payment, and holds the reward
 * and order events that carry results back. Each method checks isTest first and then returns fixed
 * values or acts locally. Only on Android does it call the activity, and the getters then cache
 * the Java result in their public field; other platforms return the inspector values. openVideo
 * and pay register one callback in an event that fires either at once or later through RewardNode.
 */
using UnityEngine;
using UnityEngine.Events;

public class Constant : MonoBehaviour
{
    /// <summary>
    /// Set by the first Constant to wake, and later instances leave it unchanged. Other scripts
    /// read it without checks, so a Constant must have woken before they use it.
    /// </summary>
    public static Constant instance;
    public int nStatus = 0;
    public bool bOrder = false;
    public UnityEvent rewardEvent;
    public UnityEvent orderEvent;
    public bool isTest = true;
    public bool bAdProj = true;
    public bool bReward = true;
    public string sChannel = "xiaomi";
    public int nAge = 8;
    
    void Awake()
    {
        Debug.Log("Constant Start");
        if (instance == null)
        {
            instance = this;
        }
        // The events are created here if the serializer left them null, because openVideo and pay
        // use them without checks.
        if (rewardEvent == null)
        {
            rewardEvent = new UnityEvent();
        }
        if (orderEvent == null)
        {
            orderEvent = new UnityEvent();
        }
    }

    AndroidJavaObject jo;

    /// <summary>
    /// Looks up the current Unity activity on the first call and keeps it; the named Java methods
    /// must exist on that activity.
    /// </summary>
    public AndroidJavaObject getAndroidJo()
    {
        // The activity reference is looked up once and reused. The using block disposes the
        // temporary AndroidJavaClass.
        if (jo == null)
            using (AndroidJavaClass jcs = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                jo = jcs.GetStatic<AndroidJavaObject>("currentActivity");


        return jo;
    }

    public void androidJni(string name)
    {
        getAndroidJo().Call(name);
    }

    public int getStatus()
    {
        Debug.Log("getStatus" +  nStatus);
        // In test mode the fixed result 0 is returned without reading Java or updating nStatus.
        if (isTest)
        {
            return 0;
        }
        if (Application.platform == RuntimePlatform.Android)
            nStatus = getAndroidJo().Call<int>("getStatus");
        return nStatus;
    }

    public bool getAdProj()
    {
        Debug.Log("getAdProj" + bAdProj);
        if (isTest)
        {
            return false;
        }
        if (Application.platform == RuntimePlatform.Android)
            bAdProj = getAndroidJo().Call<bool>("getAdProj");
        return bAdProj;
    }

    public bool getReward()
    {
        Debug.Log("getReward：" + bReward);
        if (isTest)
        {
            return false;
        }
        if (Application.platform == RuntimePlatform.Android)
            bReward = getAndroidJo().Call<bool>("getReward");
        return bReward;
    }

    public bool getOrder()
    {
        Debug.Log("getOrder：" + bOrder);
        if (isTest)
        {
            return false;
        }
        if (Application.platform == RuntimePlatform.Android)
            bOrder = getAndroidJo().Call<bool>("getOrder");
        return bOrder;
    }

    public string getChannel()
    {
        Debug.Log("getChannel：" + sChannel);
        if (isTest)
        {
            return "none";
        }
        if (Application.platform == RuntimePlatform.Android)
            sChannel = getAndroidJo().Call<string>("getChannel");
        return sChannel;
    }

    public int getAge()
    {
        Debug.Log("getAge：" + nAge);
        if (isTest)
        {
            return 18;
        }
        if (Application.platform == RuntimePlatform.Android)
            nAge = getAndroidJo().Call<int>("getAge");
        return nAge;
    }

    public void exit()
    {
        Debug.Log("exit");
        if (isTest)
        {
            Application.Quit();
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
            androidJni("exit");
    }

    public void moreGame()
    {
        Debug.Log("moreGame");
        if (isTest)
        {
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
            androidJni("moreGame");
    }

    public void clickYS()
    {
        if (isTest)
        {
            return;
        }
        Debug.Log("clickYS");
        if (Application.platform == RuntimePlatform.Android)
            androidJni("clickYS");
    }

    public void openVideo(UnityAction call)
    {
        Debug.Log("openVideo");
        // Clearing the listeners first keeps only the latest callback. A second openVideo before
        // the first reward arrives replaces the pending callback instead of adding to it.
        rewardEvent.RemoveAllListeners();
        rewardEvent.AddListener(() =>
        {
            call();
        });
        if (isTest)
        {
            rewardEvent.Invoke();
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
        { 
            // On Android the callback does not run here; it runs when RewardNode.RewardSuccess
            // invokes rewardEvent.
            getAndroidJo().Call("openVideo");
            return;
        }
        // Outside test mode and off Android, the callback runs at once.
        rewardEvent.Invoke();
    }

    public void pay(int num, UnityAction call)
    {
        Debug.Log("pay" + num);
        orderEvent.RemoveAllListeners();
        orderEvent.AddListener(() =>
        {
            call();
        });
        if (isTest)
        {
            orderEvent.Invoke();
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            // num is passed through to the Java pay method, and the callback waits for
            // RewardNode.buySuccess to invoke orderEvent.
            getAndroidJo().Call("pay", num);
            return;
        }
        orderEvent.Invoke();
    }

    public void changeState(int num)
    {
        Debug.Log("changeState" + num);
        if (isTest)
        {
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
            getAndroidJo().Call("changeState", num);
    }

    public void showTip(string s)
    {
        if (isTest)
        {
            return;
        }
        Debug.Log("showTip：" + s);
        if (Application.platform == RuntimePlatform.Android)
            getAndroidJo().Call("showTip", s);
    }
}
