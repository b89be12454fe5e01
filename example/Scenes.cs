// The start: plays the Unity player's part on the stand-in in stubs/UnityEngine. It builds each scene's
// objects from the behaviours in src/, joined as the scenes' inspector would join them, runs frames
// (60 a second) and turns typed commands into clicks. The game's rules stay in src/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game from the console. It builds one scene at a time from code and runs frames on
/// request. `level` always names the scene that the last Load built.
/// </summary>
public static class Scenes {
    /// <summary>
    /// The tests read this to see which scene a click or a wait ended in.
    /// </summary>
    public static string level;

    /// <summary>
    /// Each accepted command is followed by a printout of the scene. Bad input prints a message and
    /// skips the printout, and it runs no frame.
    /// </summary>
    public static void Main() {
        Load("Homescreen");
        Show();
        string line;
        while ((line = Console.ReadLine()) != null) {
            // The limit of two parts keeps everything after the first space as the name, so "click
            // play again" gives the name "play again".
            string[] words = line.Trim().Split(' ', 2);
            double seconds;
            if (words[0] == "click" && words.Length == 2) {
                if (!Click(words[1])) {
                    Console.WriteLine("no " + words[1] + " in " + level);
                    continue;
                }
            } else if (words[0] == "wait" && words.Length == 2 && double.TryParse(words[1], out seconds)) {
                Wait(seconds);
            } else {
                Console.WriteLine("commands: click NAME, wait SECONDS");
                continue;
            }
            Show();
        }
    }

    /// <summary>
    /// Sends a click to the active object so named, OnMouseDown or its button's method, and runs a frame.
    /// </summary>
    public static bool Click(string name) {
        // Find skips inactive objects, so something like the money before it is shown can't be
        // clicked, and the click is reported as missing.
        GameObject target = GameObject.Find(name);
        if (target == null) {
            return false;
        }
        // Both routes are tried: the button's method, if there is a button and it has one, and
        // then OnMouseDown on every behaviour. The frame that follows loads any scene the click
        // asked for before Click returns.
        target.GetComponent<Button>()?.onClick?.Invoke();
        target.SendMessage("OnMouseDown");
        Frame();
        return true;
    }

    public static void Wait(double seconds) {
        // Runs the number of frames at 60 per second, rounded: 0.5 gives 30 frames and 5 gives
        // 300. Zero or a negative number runs none.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++) {
            Frame();
        }
    }

    public static void Frame() {
        // A level asked for during this frame is loaded only after the whole frame has run. Load
        // runs the new scene's first frame too, so this call can move the clock on by two frames.
        PlayerLoop.Frame();
        if (Application.requestedLevel != null) {
            Load(Application.requestedLevel);
        }
    }

    public static void Show() {
        Console.WriteLine(level);
        foreach (GameObject o in GameObject.all) {
            // Text with its line breaks removed, a canvas as enabled or disabled, a button as
            // interactable or locked. Other components give null, and the filter below drops them
            // along with empty texts.
            var shown = o.components.Select(c => c is Text t ? t.text.Replace("\n", "") : c is Canvas k ? (k.enabled ? "enabled" : "disabled") : c is Button b ? (b.interactable ? "interactable" : "locked") : null);
            Console.WriteLine("  " + o.name + ": " + string.Join(", ", shown.Prepend(o.activeInHierarchy ? "active" : "inactive").Where(s => !string.IsNullOrEmpty(s))));
        }
    }

    /// <summary>
    /// Puts the named scene in place of the one in play and runs its first frame, as Unity does before it
    /// shows a scene.
    /// </summary>
    public static void Load(string name) {
        // The list is copied because Destroy removes objects from GameObject.all. Destroying them
        // also marks their behaviours destroyed, so the old scene's pending coroutines and Invokes
        // never run.
        foreach (GameObject old in GameObject.all.ToList()) {
            UnityEngine.Object.Destroy(old);
        }
        // Cleared before building so that a request from the old scene can't reload the new one.
        Application.requestedLevel = null;
        level = name;
        if (name == "Homescreen") {
            Timer timer = Add<Timer>("timer");
            timer.timegui = timer.gameObject.AddComponent<Text>();
            ClickCounter money = Add<ClickCounter>("money");
            // Add runs Awake as it creates a component, so wiring set after Add is seen only from
            // Start onwards.
            money.score = Add<Text>("score");
            money.highscoregui = Add<Text>("high score");
            money.CPSText = Add<Text>("cps");
            money.partsyst = new GameObject("record particles");
            money.partsyst.SetActive(false);
            // The money starts inactive, and the timer holds it; the tests expect it to become
            // active when the timer shows 60.
            money.gameObject.SetActive(false);
            timer.money = money.gameObject;
            Add<Reset>("reset");
            // One Canvas is shared by all three info controls.
            Canvas info = Add<Canvas>("info");
            Add<OpenInfo>("open info").canvas = info;
            Add<CloseInfo>("close info").canvas = info;
            Add<GotIt>("got it").canvas = info;
        } else if (name == "Lose") {
            Add<ChangeScene>("play again");
            Add<GoToTrophies>("trophies");
            Add<ChangeToFacebook>("facebook");
            NewTrophiesCanvas newTrophies = Add<NewTrophiesCanvas>("new trophies");
            newTrophies.viewTrophies = newTrophies.gameObject.AddComponent<Canvas>();
            // The ok button calls the new-trophies behaviour's method directly, through the button
            // route of Click.
            Add<Button>("ok").onClick = newTrophies.InfoPanel;
            Add<OnMouseDestroy>("tap to remove");
            TimedObjectDestructor timed = Add<TimedObjectDestructor>("timed");
            timed.detachChildren = true;
            // Gives the timed object a child that its detachChildren setting can act on.
            new GameObject("timed child").transform.SetParent(timed.transform);
        } else if (name == "Trophy Room") {
            Trophy trophy = Add<Trophy>("shelf");
            // All six start locked; the tests expect the room to unlock only the ones whose saved
            // flag is exactly 1.
            trophy.BronzeButton = Locked("bronze trophy");
            trophy.SilverButton = Locked("silver trophy");
            trophy.GoldButton = Locked("gold trophy");
            trophy.BronzeFinger = Locked("bronze finger");
            trophy.SilverFinger = Locked("silver finger");
            trophy.GoldFinger = Locked("gold finger");
            ResetScore resetScore = Add<ResetScore>("reset records");
            resetScore.gameObject.AddComponent<Button>().onClick = resetScore.OnClick;
            Add<ReturnButton>("return");
        } else if (name == "Facebook Scene") {
            Add<GoBack>("back");
        }
        // This frame runs Start and the first Update before anything is shown, and it uses 1/60 s
        // of the clock.
        PlayerLoop.Frame();
    }

    static T Add<T>(string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }

    static Button Locked(string name) {
        Button button = Add<Button>(name);
        button.interactable = false;
        return button;
    }
}
