/*
 * Plays races through Play's FreeStyle, ToModes and Race helpers and checks the race scene's
 * stroke animations, flag, countdown, gate, laps and clock, the win and loss panels with their
 * scores and prefs, championship rounds, pause and the end panel buttons. Race has every racer
 * cross once, then applies the given second-lap crossings in order, so Player wins only when first
 * among them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests : Play
{
    /// <summary>
    /// Each stroke button stores its style number 1 to 5 and sets that stroke's animator bool on
    /// the player and all five enemies.
    /// </summary>
    [Theory]
    [InlineData("ButterFly", 1, "Butterfly")]
    [InlineData("BackStroke", 2, "Back stroke")]
    [InlineData("BreastStroke", 3, "Breast stroke")]
    [InlineData("ScobeSwim", 4, "Scuba swim")]
    [InlineData("FreeStyleAnim", 5, "Swimming")]
    public void FreeStyleStrokeIsSwumByEveryRacer(string button, int style, string stroke)
    {
        Start();
        FreeStyle(button);
        Assert.Equal(style, Pref("style"));
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Assert.True(Bool("Player", stroke));
        Assert.All(Enemies, e => Assert.True(Bool(e, stroke)));
    }

    [Fact]
    public void RaceShowsFlagCountdownLapsGateAndClock()
    {
        Start();
        FreeStyle();
        // China, chosen by ToModes as the third country, shows Flag3 and no other of the eight
        // flags.
        Assert.True(Active("Flag3"));
        Assert.Single(Enumerable.Range(1, 8), i => Active("Flag" + i));
        Assert.Equal("0/2", Text("LapCounter"));
        // The countdown object appears between 0.8 and 1.0 seconds after the race loads, and the
        // clock then reads between 1 and 1.2 seconds below 60.
        Do("wait 0.8");
        Assert.False(Active("THREtwoOneGo"));
        Do("wait 0.2");
        Assert.True(Active("THREtwoOneGo"));
        Assert.InRange(BombDisposeTimer.activationTime, 58.8f, 59f);
        // An enemy at the gate leaves it shut; only the player opens it and hides the tap hint.
        Do("enter GateTrigger dog1");
        Assert.True(Active("Start_Gate"));
        Do("enter GateTrigger Player");
        Assert.False(Active("Start_Gate") || Active("TapHint"));
        Cross("Player");
        Assert.Equal("1/2", Text("LapCounter"));
    }

    [Fact]
    public void ClockStopsAtZeroAndAtTheRaceEnd()
    {
        Start();
        FreeStyle();
        // The clock stops at 0 instead of going negative, and after the race ends it no longer
        // changes.
        Do("wait 61");
        Assert.Equal(0, BombDisposeTimer.activationTime);
        Do("click Pause", "click Restart", "wait 0.1", "wait 10");
        Race("Player");
        float end = BombDisposeTimer.activationTime;
        Do("wait 1");
        Assert.Equal(end, BombDisposeTimer.activationTime);
    }

    [Fact]
    public void FreeStyleWinCompletesMission()
    {
        Start();
        FreeStyle();
        Do("wait 10");
        Race("Player", "dog1");
        Assert.True(GuiController.missionComplete);
        Do("wait 0.6");
        Assert.False(GameObject.Find("Player").GetComponent<PlayerAnimator>().enabled);
        Assert.True(Bool("Player", "Final") && Bool("dog1", "Final"));
        Assert.False(Bool("Player", "Butterfly") || Bool("Chart", "Butterfly"));
        Assert.False(Active("MissionCompletePanel"));
        Do("wait 2");
        Assert.True(Active("MissionCompletePanel"));
        Assert.Equal("1st", Text("txt_playerPosition"));
        // The cast binds before the multiply: with 48.7 seconds left, (int)48.7 is 48 and the
        // bonus 480.
        int bonus = (int)BombDisposeTimer.activationTime * 10;
        Assert.Equal(bonus.ToString(), Text("TimeBonus"));
        // With SelectLevel at 0 the mission score is 200; the coins add the time bonus,
        // SelectLevel becomes 1, Level2 is unlocked and round is reset to 0.
        Assert.Equal("200", Text("TotalScore"));
        Assert.Equal(200 + bonus, Pref("TotalCoins"));
        Assert.Equal(1, Pref("SelectLevel"));
        Assert.Equal(1, Pref("Level2"));
        Assert.Equal(0, Pref("round"));
    }

    [Fact]
    public void ChampionshipWinAdvancesRoundAndKnocksOutARacer()
    {
        Start();
        ToModes();
        // Winning round 1 stores round 2 and Cycle 2; the next race starts without Dalmatian,
        // whose crossing is then refused.
        Do("click ChampionShip", "click Round1", "wait 0.1");
        Race("Player");
        Do("wait 3");
        Assert.Equal(2, Pref("round"));
        Assert.Equal(1, Pref("Cycle 2"));
        Do("click Next", "wait 0.1");
        Assert.Equal("0/2", Text("LapCounter"));
        Assert.False(Active("Dalmatian"));
        Assert.Contains("no enabled trigger FinishLine or no active collider Dalmatian", Cross("Dalmatian"));
    }

    /// <summary>
    /// Each enemy that finishes lap 2 before the player moves the player back a place: with 2 ahead
    /// the position reads 3rd.
    /// </summary>
    [Theory]
    [InlineData(1, "2nd")]
    [InlineData(2, "3rd")]
    [InlineData(3, "4th")]
    public void LateFinishLosesWithPosition(int before, string position)
    {
        Start();
        FreeStyle();
        Race(Enemies.Take(before).Append("Player").ToArray());
        Do("wait 0.1");
        Assert.True(GuiController.gameOver);
        Assert.True(Active("GameOverPanel"));
        Assert.Equal(position, Text("go_txt_playerPosition"));
        Assert.Contains("Quickly", Text("GameOverReason"));
        // After the loss the finish line no longer accepts crossings.
        Assert.Contains("no enabled trigger", Cross("Player"));
    }

    [Fact]
    public void TenCrossingsWithoutTheWinLose()
    {
        Start();
        FreeStyle();
        // Ten crossings by the enemies alone, each twice, end the race as lost with the player's
        // lap count at 0.
        Cross(Enemies.Concat(Enemies).ToArray());
        Do("wait 0.1");
        Assert.True(GuiController.gameOver);
        Assert.Equal(0, LapSystem.Lnum);
    }

    [Fact]
    public void PauseFreezesAndPanelsNavigate()
    {
        Start("test=false channel=none android");
        FreeStyle();
        // While paused the clock and countdown are frozen; resuming prints the activity's state 2
        // and the clock runs again, while Restart resets it to about 60.
        Do("click Pause");
        float clock = BombDisposeTimer.activationTime;
        Do("wait 2");
        Assert.Equal(clock, BombDisposeTimer.activationTime);
        Assert.False(Active("THREtwoOneGo"));
        Assert.True(Active("PausePanel"));
        Assert.Contains("activity: state 2", Do("click Resume", "wait 1"));
        Assert.True(Active("THREtwoOneGo") && Active("GamePlayPanel"));
        Assert.True(BombDisposeTimer.activationTime < clock);
        Do("click Pause", "click Restart", "wait 0.1");
        Assert.False(Active("PausePanel"));
        Assert.InRange(BombDisposeTimer.activationTime, 59.8f, 60);
        Do("click Pause", "click Menu", "wait 0.1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EndPanelButtonsLeaveTheRace()
    {
        Start();
        FreeStyle();
        Race("dog1", "Player");
        Do("wait 0.1", "click Restart", "wait 0.1");
        Assert.False(Active("GameOverPanel"));
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Race("dog1", "Player");
        // The Video button on the loss panel returns to the Menu scene.
        Do("wait 0.1", "click Video", "wait 0.1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        FreeStyle();
        Race("Player");
        Do("wait 3", "click Menu", "wait 0.1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissionBonusFollowsSelectLevelCappedAtSeven()
    {
        Start();
        // SelectLevel 3 gives a mission bonus of 200 × 4 = 800 and stores 4; SelectLevel 9 is
        // treated as 7, giving 200 × 8 = 1600 and storing 8.
        PlayerPrefs.SetInt("SelectLevel", 3);
        FreeStyle();
        Race("Player");
        Do("wait 3");
        int time = (int)BombDisposeTimer.activationTime * 10;
        Assert.Equal(800 + time, Pref("TotalCoins"));
        Assert.Equal(4, Pref("SelectLevel"));
        Assert.Equal(1, Pref("Level5"));
        PlayerPrefs.SetInt("SelectLevel", 9);
        Do("click Next", "wait 0.1");
        Race("Player");
        Do("wait 3");
        Assert.Equal(800 + time + 1600 + (int)BombDisposeTimer.activationTime * 10, Pref("TotalCoins"));
        Assert.Equal(8, Pref("SelectLevel"));
    }

    [Fact]
    public void DecorSwapsPoseAndFadeLetsClicksThrough()
    {
        Start();
        FreeStyle();
        var podium = GameObject.Find("PodiumSwimmer").transform;
        // The podium swimmer's x angle goes from -90 to 0 by 6 seconds and back to -90 by 9, and
        // while Fade is active the Pause button still responds.
        Assert.Equal(-90, podium.localEulerAngles.x);
        Do("wait 6");
        Assert.Equal(0, podium.localEulerAngles.x);
        Do("wait 3");
        Assert.Equal(-90, podium.localEulerAngles.x);
        Assert.True(Active("Fade"));
        Do("click Pause");
        Assert.True(Active("PausePanel"));
    }
}
