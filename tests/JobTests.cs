// One test for each thing the game does, through the scenes as the start builds them, then the rules
// those rest on. All in one class, so that xunit runs them one at a time: the behaviours share static state.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {
    /// <summary>
    /// Every test starts here. Clicking reset records zeroes all saved records, and the two statics
    /// outlive scene loads, so they are cleared by hand.
    /// </summary>
    public JobTests() {
        Scenes.Load("Trophy Room");
        Scenes.Click("reset records");
        Timer.timeUp = 0;
        Reset.reset = false;
    }

    /// <summary>
    /// Unlike GameObject.Find, this also returns inactive objects, so hidden ones can be checked.
    /// </summary>
    static GameObject Find(string name) {
        return GameObject.all.FirstOrDefault(o => o.name == name);
    }

    static string Text(string name) {
        return Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// A key never set reads as 0.
    /// </summary>
    static int Saved(string key) {
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// Loads Homescreen and waits until the money is out: 301 frames, the timer at 59.
    /// </summary>
    static void Play() {
        Scenes.Load("Homescreen");
        Scenes.Wait(5);
    }

    /// <summary>
    /// Each tap runs a frame, so 300 taps also take 5 seconds.
    /// </summary>
    static void Tap(int times) {
        for (int i = 0; i < times; i++) {
            Scenes.Click("money");
        }
    }

    [Fact]
    public void TapTheMoney() {
        Play();
        Tap(7);
        // The expected text shows that each tap is worth a million: 7 taps give $7,000,000.
        Assert.Equal("$7,000,000", Text("score"));
    }

    [Fact]
    public void RecordsAreSavedAndTheParticlesShowForFiveSeconds() {
        Play();
        Tap(1);
        Assert.True(Find("record particles").activeSelf);
        // The record is saved in millions, so one tap is 1.
        Assert.Equal(1, Saved("HighScore"));
        Assert.Equal("High Score: \n$1,000,000", Text("high score"));
        Scenes.Wait(5);
        Tap(1);
        // After 300 frames the particles are off, even though this tap sets a new record of 2.
        Assert.False(Find("record particles").activeSelf);
        Assert.Equal(2, Saved("HighScore"));
    }

    [Fact]
    public void ARoundThatBeatsNoRecordSavesNothing() {
        PlayerPrefs.SetInt("HighScore", 400);
        PlayerPrefs.SetInt("ACPS", 5);
        Play();
        // 300 taps come to 300 million, below the saved 400. No trophy is set either, even past
        // the bronze threshold of 250 that the next test reaches, because the round beat no
        // record.
        Tap(300);
        Assert.Equal(400, Saved("HighScore"));
        Assert.Equal(5, Saved("ACPS"));
        Assert.Equal(0, Saved("BronzeTrophy"));
        Assert.Equal(0, Saved("BronzeFinger"));
        Assert.False(Find("record particles").activeSelf);
    }

    [Fact]
    public void TrophiesAndFingersAreSetAtTheirThresholds() {
        Play();
        int taps = 0;
        foreach (var (at, key) in new[] { (240, "BronzeFinger"), (250, "BronzeTrophy"), (420, "SilverFinger"), (500, "SilverTrophy"), (600, "GoldFinger"), (650, "GoldTrophy") }) {
            // Taps to one short of each threshold, then exactly to it. For example, 239 taps leave
            // BronzeFinger at 0, and the 240th sets it; the next pass taps 250 - 1 - 240 = 9.
            Tap(at - 1 - taps);
            Assert.Equal(0, Saved(key));
            Tap(1);
            Assert.Equal(1, Saved(key));
            taps = at;
        }
        Assert.Equal(10, Saved("ACPS"));
    }

    [Fact]
    public void TapRateCountsTheTapsSinceTheLastTick() {
        Play();
        Scenes.Wait(0.5);
        Tap(30);
        Scenes.Wait(0.5);
        // The 30 taps take 30 frames, then 30 more frames pass before the reading.
        Assert.Equal("CPS: 30", Text("cps"));
        Tap(8);
        Scenes.Wait(0.5);
        // Shows 8 rather than 38, so the count starts again at each tick.
        Assert.Equal("CPS: 8", Text("cps"));
    }

    [Fact]
    public void RoundTimerShowsTheMoneyAtSixtyAndLosesAtZero() {
        Scenes.Load("Homescreen");
        // The load frame plus 210 frames.
        Scenes.Wait(3.5);
        Assert.Equal("Timer: 61", Text("timer"));
        Assert.False(Find("money").activeSelf);
        Scenes.Wait(0.5);
        Assert.Equal("Timer: 60", Text("timer"));
        Assert.True(Find("money").activeSelf);
        // From 60, a further 3600 frames run the timer out and load Lose.
        Scenes.Wait(60);
        Assert.Equal("Lose", Scenes.level);
    }

    [Fact]
    public void RestartPutsTheTimerBackAtSixtyFour() {
        Play();
        Scenes.Click("reset");
        // The click's own frame has already cleared the flag, and the timer text shows 64 only
        // after one more frame.
        Assert.False(Reset.reset);
        Scenes.Frame();
        Assert.Equal("Timer: 64", Text("timer"));
    }

    [Fact]
    public void ResetLoadsHomescreenWhereNoTimerClearsTheFlag() {
        Play();
        // With the timer gone, nothing in the scene clears the flag, yet the click still ends in a
        // fresh Homescreen with a timer.
        Object.Destroy(Find("timer"));
        Scenes.Click("reset");
        Assert.NotNull(Find("timer"));
    }

    [Fact]
    public void SceneButtonsLoadTheirScenes() {
        Scenes.Load("Lose");
        // Each click's frame loads its scene, so the next button is looked up in the new scene.
        foreach (var (button, level) in new[] { ("trophies", "Trophy Room"), ("return", "Lose"), ("facebook", "Facebook Scene"), ("back", "Lose"), ("play again", "Homescreen") }) {
            Scenes.Click(button);
            Assert.Equal(level, Scenes.level);
        }
    }

    [Fact]
    public void TrophyRoomUnlocksOnlyTheFlagsThatAreExactlyOne() {
        PlayerPrefs.SetInt("SilverTrophy", 1);
        PlayerPrefs.SetInt("GoldFinger", 2);
        Scenes.Load("Trophy Room");
        string[] unlocked = GameObject.all.Where(o => o.GetComponent<Button>()?.interactable == true).Select(o => o.name).ToArray();
        // GoldFinger at 2 stays locked. Reset records is a button too, and it follows in creation
        // order.
        Assert.Equal(new[] { "silver trophy", "reset records" }, unlocked);
    }

    [Fact]
    public void ResetRecordsZeroesEveryRecord() {
        string[] keys = { "HighScore", "ACPS", "BronzeTrophy", "SilverTrophy", "GoldTrophy", "BronzeFinger", "SilverFinger", "GoldFinger" };
        foreach (string key in keys) {
            PlayerPrefs.SetInt(key, 1);
        }
        // The constructor leaves the Trophy Room loaded, so the button can be found.
        Scenes.Click("reset records");
        Assert.All(keys, key => Assert.Equal(0, Saved(key)));
    }

    [Fact]
    public void InfoPanelsOpenCloseAndGoForGood() {
        Scenes.Load("Homescreen");
        Scenes.Click("close info");
        Assert.False(Find("info").GetComponent<Canvas>().enabled);
        Scenes.Click("open info");
        Assert.True(Find("info").GetComponent<Canvas>().enabled);
        Scenes.Click("got it");
        // "Got it" removes the Canvas component rather than disabling it.
        Assert.Null(Find("info").GetComponent<Canvas>());
    }

    [Fact]
    public void NewTrophiesPanelHidesTheFirstTimeOnly() {
        Scenes.Load("Lose");
        Canvas canvas = Find("new trophies").GetComponent<Canvas>();
        Scenes.Click("ok");
        Assert.False(canvas.enabled);
        canvas.enabled = true;
        Scenes.Click("ok");
        // After the first ok, the panel is no longer hidden by a later ok.
        Assert.True(canvas.enabled);
    }

    [Fact]
    public void TapToRemove() {
        Scenes.Load("Lose");
        Scenes.Click("tap to remove");
        Assert.Null(Find("tap to remove"));
    }

    [Fact]
    public void TimedRemovalLeavesTheChildren() {
        Scenes.Load("Lose");
        // The load frame plus 30 frames, so the object is not yet removed.
        Scenes.Wait(0.5);
        Assert.NotNull(Find("timed"));
        Scenes.Wait(0.5);
        Assert.Null(Find("timed"));
        // The child is detached rather than destroyed, so it is still found and has no parent.
        Assert.Null(Find("timed child").transform.parent);
    }
}
