/*
 * Hides the viewTrophies canvas the first time InfoPanel is called; infoOpen starts true and, once
 * cleared, makes every later call do nothing.
 */
using System;
[Serializable]
public class NewTrophiesCanvas : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas viewTrophies;

    public bool infoOpen;

    public NewTrophiesCanvas() {
        this.infoOpen = true;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void InfoPanel() {
        if (this.infoOpen) {
            this.infoOpen = false;
            this.viewTrophies.enabled = false;
        }
    }

    public virtual void Main() {
    }
    
}
