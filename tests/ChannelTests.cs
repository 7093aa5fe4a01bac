/*
 * Launches the game with different arguments and checks which channel buttons the menu shows, the
 * age tip, and what each button prints or saves, both off Android and with the android argument,
 * where ChannelActivity.current supplies the answers. Active is true when GameObject.Find locates
 * the name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChannelTests : Play
{
    /// <summary>
    /// Fixed order in which the visible names are joined, so each expected string lists its buttons
    /// in this order.
    /// </summary>
    static readonly string[] Buttons = { "REWARD", "ORDER", "MOREGAME", "YINSI", "KEFU", "EXIT", "AGE", "LANG" };

    [Theory]
    [InlineData("", "EXIT")]
    [InlineData("test=false channel=none reward=false", "EXIT")]
    [InlineData("test=false channel=oppo order=true", "REWARD ORDER MOREGAME YINSI KEFU EXIT")]
    [InlineData("test=false channel=vivo reward=false age=12", "YINSI KEFU EXIT AGE")]
    [InlineData("test=false channel=hw reward=false android", "YINSI EXIT LANG")]
    [InlineData("test=false channel=overseas reward=true", "REWARD EXIT")]
    public void ButtonsShownPerChannel(string args, string shown)
    {
        Start(args);
        Do("wait 3");
        Assert.Equal(shown, string.Join(" ", Buttons.Where(Active)));
    }

    [Fact]
    public void AgeTipForVivoUnderAndOver18()
    {
        // The 3.1 second wait replaces the default 0.1; age=12 shows the image whose sprite is
        // named by the age instead of the Text tip, and age=18 does the reverse.
        Start("test=false channel=vivo age=12", "wait 3.1");
        Assert.False(Active("Text"));
        Assert.Equal("12", GameObject.Find("img").GetComponent<Image>().overrideSprite.name);
        Start("test=false channel=vivo age=18", "wait 3.1");
        Assert.True(Active("Text"));
        Assert.False(Active("img"));
    }

    [Fact]
    public void AndroidAnswersComeFromTheActivity()
    {
        // No wait here, so the channel set on the activity next is the one read when the menu
        // shows; the buttons then match the hw row, not the channel in the arguments.
        Start("test=false channel=vivo android", "");
        ChannelActivity.current.channel = "hw";
        Do("wait 3.1");
        Assert.True(Active("LANG"));
        Assert.False(Active("KEFU"));
    }

    [Fact]
    public void ChannelActionsInTestModeAndOnTheDesktop()
    {
        Start();
        Do("click EXIT");
        Assert.True(Application.quitRequested);
        // Off Android, REWARD and ORDER print their success messages at once, yet EXIT no longer
        // quits as it did in the default start above.
        Start("test=false channel=oppo order=true", "wait 3.1");
        Assert.Contains("激励回调成功", Do("click REWARD"));
        Assert.Contains("计费回调成功", Do("click ORDER"));
        Assert.Contains("clickYS", Do("click YINSI"));
        Do("click MOREGAME", "click EXIT");
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void ChannelActionsOnAndroidPayStaysUnpaid()
    {
        Start("test=false channel=oppo order=true android", "wait 3.1");
        string reward = Do("click REWARD");
        Assert.Contains("activity: the ad plays to its end", reward);
        Assert.Contains("RewardSuccess", reward);
        Assert.Contains("激励回调成功", reward);
        // The activity leaves the payment unpaid, so the ORDER message comes only when buySuccess
        // is sent to RewardNode afterwards; budan with "3" sets pref budan3 to 1.
        string pay = Do("click ORDER");
        Assert.Contains("activity: payment 0 asked, unpaid", pay);
        Assert.DoesNotContain("计费回调成功", pay);
        Assert.Contains("activity: privacy policy page", Do("click YINSI"));
        Assert.Contains("activity: more games page", Do("click MOREGAME"));
        var node = GameObject.Find("RewardNode");
        Assert.Contains("计费回调成功", Capture(() => node.SendMessage("buySuccess")));
        node.SendMessage("budan", "3");
        Assert.Equal(1, Pref("budan3"));
        Do("click EXIT");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void VideoUnlocksAreSavedOnlyWhenTheRewardComesBack()
    {
        Start("test=false channel=oppo android", "wait 3.1");
        ToModes();
        // With the ad not watched no unlock is saved and VideoButton stays; once watched, each
        // click saves its pref (mode2, btn0, btn2) and hides only the clicked button.
        ChannelActivity.current.watched = false;
        Do("click VideoButton", "click Video1");
        Assert.True(Active("VideoButton"));
        Assert.Equal(0, Pref("mode2") + Pref("btn1"));
        ChannelActivity.current.watched = true;
        Do("click VideoButton", "click ChampionShip", "click VideoBtn0");
        Assert.Equal(1, Pref("mode2"));
        Assert.Equal(1, Pref("btn0"));
        Assert.False(Active("VideoButton") || Active("VideoBtn0"));
        Assert.True(Active("VideoBtn1"));
        Do("click Close", "click Gellary", "click Video2");
        Assert.Equal(1, Pref("btn2"));
        Assert.False(Active("Video2"));
    }

    [Fact]
    public void NoVideoButtonsWithoutRewards()
    {
        Start();
        ToModes();
        Assert.False(Active("VideoButton"));
        Do("click ChampionShip");
        Assert.False(Active("VideoBtn0") || Active("VideoBtn1"));
    }
}
