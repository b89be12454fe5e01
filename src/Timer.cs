/*
 * Runs a per-second countdown from time, 64 by default, that shows the value in timegui, activates
 * money when 60 remain and loads Lose on reaching zero. Countdown and CountdownLoop call each
 * other, each pass waiting one second, decrementing timer and incrementing the static timeUp that
 * ClickCounter uses for clicks per second.
 */
using System;
using System.Collections;
[Serializable]
public class Timer : UnityEngine.MonoBehaviour {
    [NonSerialized]
    public static int timeUp;

    public UnityEngine.GameObject money;

    public UnityEngine.Canvas canvas;

    public int timer;

    public int time;

    public UnityEngine.UI.Text timegui;

    static Timer() {
        timeUp = 0;
    }

    public Timer() {
        // timer takes time before time is set, so Start copies time into timer again.
        this.timer = this.time;
        this.time = 64;
    }

    public virtual void Start() {
        this.timer = this.time;
        this.CountdownLoop();
    }

    public virtual void Update() {
        this.timegui.text = "Timer: " + this.timer;
        this.Canvas();
        if (Reset.reset == true) {
            this.timer = this.time;
            Reset.reset = false;
        }
        if (this.timer == 0) {
            UnityEngine.Application.LoadLevel("Lose");
        }
    }

    public virtual IEnumerator Countdown() {
        yield return new UnityEngine.WaitForSeconds(1);
        this.timer--;
        timeUp++;
        this.CountdownLoop();
    }

    public virtual void CountdownLoop() {
        this.StartCoroutine(this.Countdown());
    }

    public virtual void Canvas() {
        if (this.timer == 60) {
            this.money.SetActive(true);
        }
    }

    public virtual void Main() {
    }
    
}
