/*
 * Drives the launch and menu scenes through typed commands and checks what each menu step shows
 * and stores: the health notice, main menu buttons, country and swimmer choice, mode and
 * championship panels, language, sound, the player name prompt, the rating prompt and the animated
 * intro.
 */
using System.Linq;
using SplineUtilities;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Each row gives the health notice's length in seconds and the language stored: with 0 the
    /// Menu scene is already active after 0.04 seconds, with 3 the health scene is.
    /// </summary>
    [Theory]
    [InlineData("", 0, "zh")]
    [InlineData("test=false channel=overseas", 0, "en")]
    [InlineData("test=false channel=vivo", 3, "zh")]
    public void LaunchShowsHealthNoticeThenMenu(string args, float notice, string lang)
    {
        Start(args, "wait 0.04");
        Assert.Equal(notice > 0 ? "health" : "Menu", SceneManager.GetActiveScene().name);
        Assert.Equal(notice > 0, Active("HealthNotice"));
        Do("wait " + notice);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.True(Active("RewardNode"));
        Assert.Equal(lang, PlayerPrefs.GetString("lang"));
    }

    [Fact]
    public void MainMenuButtons()
    {
        Start();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Contains("OpenURL https://play.google.com", Do("click Rate"));
        Assert.Contains("OpenURL https://play.google.com", Do("click More"));
        // After Play the country panel is still hidden at 0.9 seconds and shown by 1.0.
        Do("click Play", "wait 0.9");
        Assert.False(Active("CountrySelection"));
        Do("wait 0.1");
        Assert.True(Active("CountrySelection"));
        Assert.False(Active("Menu"));
        Start();
        Do("click Gellary");
        Assert.True(Active("PlayerSelection"));
        Start();
        Do("click quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CloseReturnsToMenuFromModeStrokeAndTournamentPanels()
    {
        foreach (var panel in new[] { "", "FreeStyle", "ChampionShip" })
        {
            Start();
            ToModes();
            if (panel != "") Do("click " + panel);
            Do("click Close");
            Assert.True(Active("Menu"));
            Assert.False(Active("SelectMode") || Active("SelectStyles") || Active("Tournament"));
        }
    }

    [Fact]
    public void EachCountryStoresItsIdAndOpensSwimmers()
    {
        var countries = new[] { "Russia", "USA", "China", "England", "Brazil", "Germany", "France", "Japan" };
        // Ids run 1 to 8 in the array's order, so China, third, stores countryID 3.
        for (int id = 1; id <= 8; id++)
        {
            Start();
            Do("click Play", "wait 1", "click " + countries[id - 1]);
            Assert.Equal(id, Pref("countryID"));
            Assert.True(Active("PlayerSelection"));
            Assert.False(Active("CountrySelection"));
        }
        Start();
        Do("click Play", "wait 1", "click CountryBack");
        Assert.True(Active("Menu") && Active("MainMenu"));
        Assert.False(Active("CountrySelection"));
    }

    [Fact]
    public void SwimmerIsStoredAndMarked()
    {
        Start();
        ToModes();
        // Swimmer3 gives index 2, and GO3 is set only after a further frame.
        Assert.Equal(2, PlayerSelection_Script.BIKEIndex);
        Assert.True(Active("SelectMode"));
        Assert.False(Active("PlayerSelection") || Active("Swimmers"));
        Do("wait 0.1");
        Assert.Equal(1, Pref("GO3"));
        Do("click Back");
        Assert.True(Active("PlayerSelection") && Active("Swimmers"));
        Assert.False(Active("SelectMode"));
    }

    [Fact]
    public void ChampionshipRoundIsStoredAndRaceLoads()
    {
        Start();
        ToModes();
        Do("click ChampionShip");
        // Opening the championship stores round 1; Semi Final stores round 4 and loads the race
        // scene.
        Assert.Equal(1, Pref("round"));
        Do("click Semi Final", "wait 0.1");
        Assert.Equal(4, Pref("round"));
        Assert.Equal("ChampionShip", LevelSelection_Script.modeSelection);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LanguageSwitchesTextsAndImages()
    {
        Start("test=false channel=hw reward=false");
        Do("wait 3");
        // The title starts in Chinese for the hw channel; each LANG click toggles between the
        // Chinese and English title and swaps the logo sprite.
        Assert.Equal("游泳比赛", Text("Title"));
        Do("click LANG", "wait 0.1");
        Assert.Equal("en", PlayerPrefs.GetString("lang"));
        Assert.Equal("Swimming Race", Text("Title"));
        Assert.Equal("logo en", GameObject.Find("Logo").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Do("click LANG", "wait 0.1");
        Assert.Equal("游泳比赛", Text("Title"));
    }

    [Fact]
    public void MissingKeyLeavesTextEmpty()
    {
        Start();
        // An unknown key sets the Text to null, not to an empty string.
        GameObject.Find("Title").GetComponent<LocalizationText>().key = "no such key";
        Do("wait 0.1");
        Assert.Null(Text("Title"));
    }

    [Fact]
    public void MusicAndSoundSwitch()
    {
        Start();
        // music_on sets the volume to 0 and swaps which toggle is shown; ChangSound toggles
        // AudioListener.pause and its label.
        Do("click music_on", "wait 0.1");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Active("music_off") && !Active("music_on"));
        Do("click music_off", "wait 0.1");
        Assert.Equal(1, AudioListener.volume);
        Do("click ChangSound", "wait 0.1");
        Assert.True(AudioListener.pause);
        Assert.Equal("声音：关", Text("SoundLabel"));
        Do("click ChangSound", "wait 0.1");
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void DeleteKeyWipesPrefs()
    {
        Start();
        // The Delete key, pressed on the swimmer panel, empties every pref.
        Do("click Play", "wait 1", "click Japan", "key Delete");
        Assert.Empty(PlayerPrefs.all);
    }

    [Fact]
    public void RateUsOnEveryThirdOpening()
    {
        Start();
        string[] reopen = { "click Play", "wait 1", "click CountryBack" };
        // Start resets the counter, so the third opening of the country panel shows RateUs; RateMe
        // opens a URL and closes it, and after three more openings Later closes it too.
        for (int i = 0; i < 2; i++) Do(reopen);
        Assert.False(Active("RateUs"));
        Do(reopen);
        Assert.True(Active("RateUs"));
        Assert.Contains("OpenURL", Do("click RateMe"));
        Assert.False(Active("RateUs"));
        for (int i = 0; i < 3; i++) Do(reopen);
        Do("click Later");
        Assert.False(Active("RateUs"));
    }

    [Fact]
    public void PlayerNameIsAskedAndKept()
    {
        Start();
        // Typing stores the name in NameText and the PlayerName pref; back at the menu after a
        // race no keyboard is opened again, so a second typing finds none.
        Do("type Ann");
        Assert.Equal("Ann", NameText.Text);
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
        FreeStyle();
        Do("click Pause", "click Menu", "wait 0.1");
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
        Assert.Contains("no keyboard is open", Do("type Bob"));
    }

    [Fact]
    public void EmptyNameKeepsAsking()
    {
        Start();
        // An empty entry leaves the placeholder, and the keyboard is opened again on the next menu
        // visit.
        Do("type");
        Assert.Equal("Enter Your Name", NameText.Text);
        FreeStyle();
        Do("click Pause", "click Menu", "wait 0.1");
        Assert.NotNull(TouchScreenKeyboard.open);
    }

    [Fact]
    public void MenuIntroTimeline()
    {
        Start();
        var anim = GameObject.Find("IntroSwimmer").GetComponent<Animator>();
        // Timeline from the menu's start: SwimIdle by 14.8 seconds, Stand with the fade and the
        // spline stopped at 15, Effect at 16, swim 3 with the swimmer moving forward in z at 16.5,
        // and the fade gone at 17.
        Do("wait 14.8");
        Assert.True(anim.GetBool("SwimIdle"));
        Assert.False(Active("IntroFade"));
        Do("wait 0.2");
        Assert.True(anim.GetBool("Stand") && Active("IntroFade"));
        Assert.False(GameObject.Find("IntroSwimmer").GetComponent<MenuPlyer_spline>().enabled);
        Do("wait 1");
        Assert.True(Active("Effect"));
        Do("wait 0.5");
        Assert.True(anim.GetBool("swim 3"));
        var at = GameObject.Find("IntroSwimmer").transform.position;
        Assert.True(at.z > 0);
        Do("wait 0.5");
        Assert.False(Active("IntroFade"));
        Assert.True(GameObject.Find("IntroSwimmer").transform.position.z > at.z);
    }
}
