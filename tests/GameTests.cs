using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MeshPainter;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps static state (the scene, rings, Constant.instance, the language table).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Each test starts a new scene, Level7, on a fresh install: nothing saved, no Constant, no
    // language table loaded yet.
    public GameTests()
    {
        // Destroying the previous test's objects keeps FindObjectsOfType and messages away from
        // them. Deleting the prefs removes a saved lang or MissionSelected, including one left in
        // playerprefs.txt by a run of the example.
        Application.LoadLevel("Level7");
        PlayerPrefs.DeleteAll();
        Constant.instance = null;
        // The private singleton field is cleared by reflection, so a language set by an earlier
        // test does not carry over.
        typeof(LocalizationManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, null);
    }

    /// <summary>
    /// Captures what is printed while action runs. The finally restores the console even when
    /// action throws, so later output is not swallowed.
    /// </summary>
    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // The plane: a root with AirplaneControl and a child collider with the given tag.
    static Collider Plane(string tag = "Body")
    {
        GameObject plane = new GameObject("Plane");
        plane.AddComponent<AirplaneControl>();
        GameObject body = new GameObject("Body") { tag = tag };
        body.transform.parent = plane.transform;
        // Messages are sent with this collider, so rings and the boat see the body's tag while the
        // plane is its root.
        return body.AddComponent<Collider>();
    }

    static GameObject Ring()
    {
        GameObject ring = new GameObject("Ring");
        ring.AddComponent<MeshRenderer>();
        ring.AddComponent<AudioSource>();
        ring.AddComponent<Collider>();
        // The named clip makes the stub's PlayOneShot print "PlayOneShot ring", which the sound
        // test looks for.
        ring.AddComponent<RingScript>().ringSound = new AudioClip { name = "ring" };
        return ring;
    }

    static GameObject Boat()
    {
        GameObject boat = new GameObject("Boat");
        boat.AddComponent<BoatScript>();
        return boat;
    }

    // A Text with the script T beside it, after Start and one Update.
    static Text Label<T>(Action<T> set = null) where T : Component
    {
        GameObject label = new GameObject(typeof(T).Name);
        // The Text is added before T, so it already exists when T wakes. set runs before Start, so
        // fields such as key are in place when Start reads them.
        Text text = label.AddComponent<Text>();
        T script = label.AddComponent<T>();
        set?.Invoke(script);
        label.SendMessage("Start");
        label.SendMessage("Update");
        return text;
    }

    static void SceneConstant(string language)
    {
        new GameObject("Constant").AddComponent<Constant>().Language = language;
    }

    [Fact]
    public void RingPassedByBodyCountsDownPlaysItsSoundAndGoes()
    {
        // From 2, one pass leaves 1. The destroyed mesh, script and ring then all convert to false
        // through Object's bool operator.
        GameplayControl.rings = 2;
        GameObject ring = Ring();
        MeshRenderer mesh = ring.GetComponent<MeshRenderer>();
        RingScript script = ring.GetComponent<RingScript>();

        string output = Output(() => ring.SendMessage("OnTriggerEnter", Plane()));

        Assert.Equal(1, GameplayControl.rings);
        Assert.Contains("PlayOneShot ring", output);
        Assert.False(mesh);
        Assert.False(script);
        Assert.False(ring);
    }

    [Fact]
    public void RingCountsOnceAndTheCountStaysAtZero()
    {
        GameplayControl.rings = 2;
        GameObject ring = Ring();
        Collider body = Plane();
        ring.SendMessage("OnTriggerEnter", body);
        // The second message reaches nothing because the first destroyed the ring's components, so
        // the count stays at 1.
        ring.SendMessage("OnTriggerEnter", body);
        Assert.Equal(1, GameplayControl.rings);

        GameplayControl.rings = 0;
        // A fresh ring at a count of 0 leaves it at 0 and does not take it to -1.
        Ring().SendMessage("OnTriggerEnter", body);
        Assert.Equal(0, GameplayControl.rings);
    }

    [Fact]
    public void OtherTagsDoNothingAtARingOrTheBoat()
    {
        GameplayControl.rings = 1;
        GameObject ring = Ring();
        Collider wing = Plane("Wing");
        ring.SendMessage("OnTriggerEnter", wing);
        Assert.Equal(1, GameplayControl.rings);
        Assert.True(ring.GetComponent<RingScript>());

        // Even with 0 rings left, a Wing collider does not make the boat clear the level.
        GameplayControl.rings = 0;
        Assert.DoesNotContain("changeState", Output(() => Boat().SendMessage("OnTriggerEnter", wing)));
    }

    [Fact]
    public void LevelStartCountsTheRingsOfTheScene()
    {
        Ring();
        Ring();
        Ring();
        // Only the three RingScripts now in the scene are counted, because the constructor
        // destroyed earlier tests' rings.
        new GameObject("Gameplay").AddComponent<GameplayControl>().gameObject.SendMessage("Start");
        Assert.Equal(3, GameplayControl.rings);
    }

    [Fact]
    public void BoatClearsTheLevelOnlyWhenNoRingsRemain()
    {
        GameObject boat = Boat();
        Collider body = Plane();
        GameplayControl.rings = 1;
        // With one ring left the boat does nothing. At 0, the level clear reaches the activity as
        // changeState 3.
        Assert.DoesNotContain("changeState", Output(() => boat.SendMessage("OnTriggerEnter", body)));

        GameplayControl.rings = 0;
        Assert.Contains("activity: changeState 3", Output(() => boat.SendMessage("OnTriggerEnter", body)));
    }

    [Fact]
    public void LocalizationTextFollowsTheLanguageAndGivesNullForAnUnknownKey()
    {
        // With no saved language and no Constant, the text comes out in Chinese.
        Text text = Label<LocalizationText>(t => t.key = "start");
        Assert.Equal("开始", text.text);

        LocalizationManager.GetInstance.setLang("en");
        // Update picks up the language change, so the same label switches to English.
        text.gameObject.SendMessage("Update");
        Assert.Equal("Start", text.text);
        // A key missing from the table leaves the label's text null.
        Assert.Null(Label<LocalizationText>(t => t.key = "unknown").text);
    }

    [Fact]
    public void LocalizationImageFollowsTheLanguage()
    {
        GameObject flag = new GameObject("Flag");
        Image image = flag.AddComponent<Image>();
        LocalizationImage localization = flag.AddComponent<LocalizationImage>();
        localization.zh = new Sprite();
        localization.en = new Sprite();

        flag.SendMessage("Start");
        Assert.Same(localization.zh, image.sprite);
        LocalizationManager.GetInstance.setLang("en");
        flag.SendMessage("Update");
        Assert.Same(localization.en, image.sprite);
    }

    [Fact]
    public void SavedLanguageWinsOverTheConstant()
    {
        PlayerPrefs.SetString("lang", "en");
        SceneConstant("zh");
        // The saved en wins, even though the Constant asks for zh.
        Assert.Equal("Start", Label<LocalizationText>(t => t.key = "start").text);
    }

    [Fact]
    public void SceneConstantInEnglishGivesEnglishTextsAndObjectives()
    {
        SceneConstant("en");
        // Mission 6 and the Level7 scene loaded by the constructor give the same English objective
        // in both scripts.
        PlayerPrefs.SetInt("MissionSelected", 6);
        string objective = "Rescue mission - Collect all red rings and rescue the man on a boat";

        Assert.Equal("Start", Label<LocalizationText>(t => t.key = "start").text);
        Assert.Equal(objective, Label<MissionObjectiveText>().text);
        Assert.Equal(objective, Label<MissionScript>(m => m.objectiveText = m.GetComponent<Text>()).text);
    }

    [Fact]
    public void MissionObjectiveShowsTheSelectedMissionAndKeepsTheTextForAnotherNumber()
    {
        PlayerPrefs.SetInt("MissionSelected", 8);
        Assert.Equal(" 通过所有检查点，在150秒内到达目的地 ", Label<MissionObjectiveText>().text);

        PlayerPrefs.SetInt("MissionSelected", 30);
        // Mission 30 gives no objective, so the text set beforehand stays.
        Assert.Equal("kept", Label<MissionObjectiveText>(m => m.GetComponent<Text>().text = "kept").text);

        LocalizationManager.GetInstance.setLang("en");
        PlayerPrefs.SetInt("MissionSelected", 8);
        Assert.Equal("Go through all the checkpoints to reach your destination in 150 seconds", Label<MissionObjectiveText>().text);
    }

    [Fact]
    public void LevelObjectiveFollowsTheSceneNameWithADefault()
    {
        Assert.Equal(" 营救任务-收集所有红环并营救船上的人 ",
            Label<MissionScript>(m => m.objectiveText = m.GetComponent<Text>()).text);

        // Loading Bonus changes the objective to the 90-second checkpoint run.
        Application.LoadLevel("Bonus");
        Assert.Equal(" 通过所有检查点，在90秒内到达目的地 ",
            Label<MissionScript>(m => m.objectiveText = m.GetComponent<Text>()).text);

        LocalizationManager.GetInstance.setLang("en");
        Assert.Equal("Go through all the checkpoints to reach your destination in 90 seconds",
            Label<MissionScript>(m => m.objectiveText = m.GetComponent<Text>()).text);
    }

    [Fact]
    public void HostBridgeHandsEveryCallToTheActivityAndGettersStoreItsAnswers()
    {
        Constant constant = Constant.GetInstance;
        GameActivity.current.status = 7;
        GameActivity.current.channel = "store";
        string output = Output(() =>
        {
            constant.getStatus();
            constant.getReward();
            constant.getOrder();
            constant.getChannel();
            constant.openNative();
            constant.openIconNative();
            constant.openInsert();
            constant.openBanner();
            constant.destroyBanner();
            constant.openVideo(2);
            constant.showNativeInsert();
            constant.pay(5);
            constant.exit();
            constant.gameOver();
            constant.changeState(4);
            constant.setScene(1);
            constant.moreGame();
            constant.clickYS();
            constant.showTip("hi");
        });

        // Substring(10) drops the "activity: " prefix and TrimEnd removes a trailing carriage
        // return. That leaves each call's name and argument, in call order.
        Assert.Equal(new[]
        {
            "getStatus", "getReward", "getOrder", "getChannel", "openNative", "openIconNative",
            "openInsert", "openBanner", "destroyBanner", "openVideo 2", "showNativeInsert", "pay 5",
            "exit", "gameOver", "changeState 4", "setScene 1", "moreGame", "clickYS", "showTip hi",
        }, output.Split('\n').Where(l => l.StartsWith("activity: ")).Select(l => l.Substring(10).TrimEnd()));
        // The getters keep what the activity answered: status 7 and channel "store" as set above,
        // and false for reward and order, which were left unset.
        Assert.Equal(7, constant.nStatus);
        Assert.False(constant.bReward);
        Assert.False(constant.bOrder);
        Assert.Equal("store", constant.sChannel);
        Assert.Same(constant, Constant.GetInstance);
    }

    [Fact]
    public void MeshPaintBringsAMeshRendererAndDetailHoldsALayer()
    {
        GameObject terrain = new GameObject("Terrain");
        terrain.AddComponent<MeshPaint>();
        // The MeshRenderer comes with MeshPaint without the test adding it.
        Assert.NotNull(terrain.GetComponent<MeshRenderer>());

        Texture2D texture = new Texture2D(1, 1);
        Texture2D normal = new Texture2D(1, 1);
        MeshPaint.Detail detail = new MeshPaint.Detail { Texture = texture, Normal = normal, Tiling = new Vector2(2, 3) };
        Assert.Same(texture, detail.Texture);
        Assert.Same(normal, detail.Normal);
        Assert.Equal(3, detail.Tiling.y);
    }

    [Fact]
    public void DataComponentsAttachAndKeepTheirValues()
    {
        GameObject model = new GameObject("Model");
        model.AddComponent<ModelSpecs>().Worth = -5;
        model.AddComponent<PracticeScript>().val = new[] { 1.5f };
        // Start and Update run after the fields are set. Afterwards Worth and val still hold what
        // was given, and hasInt is true.
        model.SendMessage("Start");
        model.SendMessage("Update");

        Assert.Equal(-5, model.GetComponent<ModelSpecs>().Worth);
        Assert.True(model.GetComponent<PracticeScript>().hasInt);
        Assert.Equal(1.5f, model.GetComponent<PracticeScript>().val[0]);
    }
}
