// The host's scenes: builds "health", "Menu" and "GamePlay" from the game's own components with
// their inspector values and wiring, as the editor's scene files would hold them.
using System.Collections.Generic;
using System.Linq;
using SplineUtilities;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The "RewardNode" object's inspector values, given as the start's arguments.</summary>
    public static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
    /// <summary>The full-screen graphic over the race's buttons; a click passes only when its raycast filter lets it.</summary>
    public static GameObject overlay;

    public static void Register()
    {
        Engine.Register("health", Health);
        Engine.Register("Menu", Menu);
        Engine.Register("GamePlay", GamePlay);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name, parent);
        go.SetActive(active);
        return go;
    }

    static GameObject Btn(string name, GameObject parent, UnityAction click)
    {
        var go = Obj(name, parent);
        go.AddComponent<Button>().onClick.AddListener(click);
        return go;
    }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        var t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static void Health()
    {
        var node = Obj("RewardNode");
        var c = node.AddComponent<Constant>();
        node.AddComponent<RewardNode>();
        foreach (var s in settings)
        {
            switch (s.Key)
            {
                case "test": c.isTest = bool.Parse(s.Value); break;
                case "channel": c.sChannel = s.Value; break;
                case "age": c.nAge = int.Parse(s.Value); break;
                case "reward": c.bReward = bool.Parse(s.Value); break;
                case "order": c.bOrder = bool.Parse(s.Value); break;
            }
        }
        Application.platform = settings.ContainsKey("android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
        ChannelActivity.current = new ChannelActivity { channel = c.sChannel, age = c.nAge, reward = c.bReward, order = c.bOrder };
        var notice = Obj("HealthNotice");
        notice.AddComponent<Image>();
        Obj("Health").AddComponent<global::Health>().health = notice;
    }

    static void Menu()
    {
        var main = Obj("MainMenu");
        var menu = Obj("Menu");
        var country = Obj("CountrySelection", null, false);
        var swimmers = Obj("PlayerSelection", null, false);
        var models = Obj("Swimmers", swimmers);
        var mode = Obj("SelectMode", null, false);
        var styles = Obj("SelectStyles", null, false);
        var tourni = Obj("Tournament", null, false);
        var loading = Obj("Loading", null, false);
        loading.AddComponent<Loading>();

        var mm = main.AddComponent<MainMenu_Script>();
        mm.Bi_CycleSelection = swimmers;
        mm.Country_selection = country;
        mm.Menu = menu;
        mm.selectionbikes = models;
        mm.Tourni = tourni;
        mm.SelectStyles = styles;
        mm.selectMode = mode;
        foreach (var b in new[] { "Play", "Rate", "More" }) Btn(b, menu, () => mm.BtnController(b));
        Btn("quit", menu, mm.quit);
        Btn("Gellary", menu, mm.Gellary);
        Txt("Title", menu).gameObject.AddComponent<LocalizationText>().key = "title";
        var logo = Obj("Logo", menu);
        logo.AddComponent<Image>();
        var li = logo.AddComponent<LocalizationImage>();
        li.zh = new Sprite { name = "logo zh" };
        li.en = new Sprite { name = "logo en" };
        var music = Obj("Music", menu).AddComponent<MusicManager>();
        music.music_on = Btn("music_on", menu, () => music.setMusic(0));
        music.music_off = Btn("music_off", menu, () => music.setMusic(1));
        var sound = Obj("Sound", menu).AddComponent<Sound>();
        sound.SoundOn = Txt("SoundLabel", menu);
        Btn("ChangSound", menu, sound.ChangSound);
        foreach (var k in (ButtonMgr.BTN[])System.Enum.GetValues(typeof(ButtonMgr.BTN)))
        {
            var go = Obj(k.ToString(), menu);
            var m = go.AddComponent<ButtonMgr>();
            m.name = k;
            UnityAction click = k switch
            {
                ButtonMgr.BTN.REWARD => m.clickReward,
                ButtonMgr.BTN.ORDER => m.clickBuy,
                ButtonMgr.BTN.MOREGAME => m.more,
                ButtonMgr.BTN.YINSI => m.clickYS,
                ButtonMgr.BTN.EXIT => m.exit,
                ButtonMgr.BTN.LANG => m.changeLang,
                _ => () => { },
            };
            go.AddComponent<Button>().onClick.AddListener(click);
            if (k != ButtonMgr.BTN.AGE) continue;
            Obj("img", go).AddComponent<Image>();
            Txt("Text", go, "18+");
        }
        var rate = menu.AddComponent<RateUs_Script>();
        rate.gos_RateUs = Obj("RateUs", menu);
        Btn("RateMe", rate.gos_RateUs, rate.RateMe);
        Btn("Later", rate.gos_RateUs, rate.Later);
        Obj("PlayerName", menu).AddComponent<NameText>();

        var cs = country.AddComponent<Country_Selection>();
        cs.Country_selection = country;
        cs.Menu = menu;
        cs.Bi_CycleSelection = swimmers;
        cs.BtnSound = main;
        foreach (var n in new[] { "Russia", "USA", "China", "England", "Brazil", "Germany", "France", "Japan" })
            Btn(n, country, () => country.SendMessage(n));
        Btn("CountryBack", country, () => cs.BtnController("CountryBack"));

        var ps = swimmers.AddComponent<PlayerSelection_Script>();
        ps.SelectMode = mode;
        ps.selectionbikes = models;
        for (int i = 0; i < 5; i++)
        {
            int index = i;
            Btn("Swimmer" + (i + 1), swimmers, () => ps.SelectPlayer(index));
        }
        var vb = Obj("videoButton", swimmers).AddComponent<videoButton>();
        vb.btn1 = Btn("Video1", swimmers, vb.VideoUnlockGame_1);
        vb.btn2 = Btn("Video2", swimmers, vb.VideoUnlockGame_2);

        var ls = mode.AddComponent<LevelSelection_Script>();
        ls.loading = loading;
        ls.Tourni = tourni;
        ls.DogSelection = swimmers;
        ls.SelectMode = mode;
        ls.selectionbikes = models;
        ls.SelectModeStyles = styles;
        ls.VideoButton = Btn("VideoButton", mode, ls.WatchVideoUnlock);
        foreach (var n in new[] { "FreeStyle", "ChampionShip", "Back" }) Btn(n, mode, () => mode.SendMessage(n));
        foreach (var n in new[] { "ButterFly", "BackStroke", "BreastStroke", "ScobeSwim", "FreeStyleAnim" }) Btn(n, styles, () => mode.SendMessage(n));
        foreach (var p in new[] { mode, styles, tourni }) Btn("Close", p, mm.CloseBotton);

        var cr = tourni.AddComponent<ChampionShip_Rounds>();
        cr.loading = loading;
        Btn("Round1", tourni, cr.Round1);
        Btn("Round2", tourni, cr.Round2);
        Btn("Quater Final", tourni, cr.QuarerFinal);
        Btn("Semi Final", tourni, cr.SemiFinal);
        Btn("Final", tourni, cr.Final);
        ls.VideoBtn = new GameObject[2];
        ls.BtnStr = new string[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject v = null;
            v = ls.VideoBtn[i] = Btn("VideoBtn" + i, tourni, () => ls.WatchVideoUnlockTourni(v));
        }

        var path = Obj("Path").AddComponent<Spline>();
        path.nodes = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 10), new Vector3(10, 0, 20) };
        path.customValues = new[] { 0f, 1f, 0f };
        var intro = Obj("IntroSwimmer");
        intro.AddComponent<Animator>();
        var spline = intro.AddComponent<MenuPlyer_spline>();
        spline.spline = path;
        spline.speed = 0.2f;
        var anim = intro.AddComponent<Menu_Anim>();
        anim.Fade = Obj("IntroFade", null, false);
        anim.Effect = Obj("Effect", null, false);
    }

    static void GamePlay()
    {
        var gui = Obj("GuiController").AddComponent<GuiController>();
        gui.THREtwoOneGo = Obj("THREtwoOneGo", null, false);
        gui.fad = Obj("fad");
        gui.ObjectivePanel = Obj("ObjectivePanel", null, false);
        gui.GamePlayPanel = Obj("GamePlayPanel");
        Btn("Pause", gui.GamePlayPanel, () => gui.BtnController("Pause"));
        gui.PausePanel = Obj("PausePanel", null, false);
        foreach (var n in new[] { "Resume", "Restart", "Menu" }) Btn(n, gui.PausePanel, () => gui.BtnController(n));
        gui.GameOverPanel = Obj("GameOverPanel", null, false);
        foreach (var n in new[] { "Restart", "Menu", "Video" }) Btn(n, gui.GameOverPanel, () => gui.BtnController(n));
        gui.gameOverReasonText = Txt("GameOverReason", gui.GameOverPanel);
        gui.go_txt_playerPosition = Txt("go_txt_playerPosition", gui.GameOverPanel);
        var mc = gui.MissionCompletePanel = Obj("MissionCompletePanel", null, false);
        mc.AddComponent<MissionComplete>();
        foreach (var n in new[] { "Next", "Menu" }) Btn(n, mc, () => gui.BtnController(n));
        gui.timeBonusText = Txt("TimeBonus", mc);
        gui.totalScoreText = Txt("TotalScore", mc);
        gui.txt_playerPosition = Txt("txt_playerPosition", mc);
        gui.loadingPanel = Obj("Loading", null, false);
        gui.loadingPanel.AddComponent<Loading>();
        gui.flags = Enumerable.Range(1, 8).Select(i => Obj("Flag" + i)).ToArray();

        var player = Obj("Player");
        player.tag = "Player";
        player.AddComponent<Animator>();
        player.AddComponent<PlayerAnimator>();
        player.AddComponent<Collider>();
        gui.enemies = new[] { "Dalmatian", "dog1", "Chart", "Dobermann", "Dobermann1" }.Select(n =>
        {
            var e = Obj(n);
            e.AddComponent<Animator>();
            e.AddComponent<AIAnimator>();
            e.AddComponent<Collider>();
            return e;
        }).ToArray();
        var ko = Obj("Knockout").AddComponent<Knockout_Cycle>();
        ko.Dalmatian = gui.enemies[0];
        ko.dog1 = gui.enemies[1];
        ko.Chart = gui.enemies[2];
        ko.Dobermann = gui.enemies[3];
        ko.Dobermann1 = gui.enemies[4];

        var finish = Obj("FinishLine");
        finish.AddComponent<Collider>();
        finish.AddComponent<LapSystem>().Lapcounter = Txt("LapCounter", gui.GamePlayPanel);
        Obj("Start_Gate");
        var gate = Obj("GateTrigger");
        gate.AddComponent<Collider>();
        var door = gate.AddComponent<DoorEnter>();
        door.Cycle = player;
        door.Img = Obj("TapHint", null, false);
        Obj("Timer").AddComponent<BombDisposeTimer>().startTime = 60;
        Obj("Podium").AddComponent<Cycle_rotation>().DogFinalPosition = Obj("PodiumSwimmer");
        overlay = Obj("Fade", null, false);
        overlay.AddComponent<Image>();
        overlay.AddComponent<GraphicIgnoreRaycast>();
        Obj("FadeOut").AddComponent<PanelFadeOut>().fade = overlay;
    }
}
