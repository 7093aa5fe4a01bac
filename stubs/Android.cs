// Stand-in for the Android side: AndroidJavaClass/AndroidJavaObject (namespace UnityEngine) and the
// host activity of the phone channel's SDK (ads, payment, channel answers). No ad is shown and no
// payment is taken: openVideo reports the ad as watched, pay always stays unpaid.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Releases the Java reference; here there is none.</summary>
        public void Dispose() { }
        /// <summary>Calls the Java method of that name; here, this object's own public method.</summary>
        public void Call(string methodName, params object[] args) => GetType().GetMethod(methodName).Invoke(this, args);
        public T Call<T>(string methodName, params object[] args) => (T)GetType().GetMethod(methodName).Invoke(this, args);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaClass(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName) =>
            className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)ChannelActivity.current : default;
    }

    /// <summary>The channel SDK's activity; the host sets its answers from the start's arguments.</summary>
    public class ChannelActivity : AndroidJavaObject
    {
        public static ChannelActivity current = new ChannelActivity();
        public string channel = "none";
        public int age = 18, status;
        public bool reward, order, adProj;
        /// <summary>Whether the player watches an ad to its end; only a test sets it false.</summary>
        public bool watched = true;

        public int getStatus() => status;
        public bool getAdProj() => adProj;
        public bool getReward() => reward;
        public bool getOrder() => order;
        public string getChannel() => channel;
        public int getAge() => age;
        public void exit() => Application.Quit();
        public void moreGame() => Console.WriteLine("activity: more games page");
        public void clickYS() => Console.WriteLine("activity: privacy policy page");
        public void changeState(int state) => Console.WriteLine("activity: state " + state);
        public void showTip(string tip) => Console.WriteLine("activity: tip " + tip);

        /// <summary>The ad plays; once it was watched to its end the SDK sends RewardSuccess to the game.</summary>
        public void openVideo()
        {
            Console.WriteLine(watched ? "activity: the ad plays to its end" : "activity: the ad was closed early");
            if (watched) GameObject.Find("RewardNode")?.SendMessage("RewardSuccess");
        }

        /// <summary>No payment is taken here: nothing is sent back.</summary>
        public void pay(int num) => Console.WriteLine("activity: payment " + num + " asked, unpaid");
    }
}
