/*
 * Reads the six trophy and finger flags from PlayerPrefs and, each frame, makes the matching
 * button interactable when its flag equals 1. ClickCounter sets these flags to 1 on reaching its
 * thresholds and ResetScore sets them to 0; a key never written reads as 0.
 */
using System;
[Serializable]
public class Trophy : UnityEngine.MonoBehaviour {
    public int BTU;

    public int STU;

    public int GTU;

    public int BTF;

    public int STF;

    public int GTF;

    public UnityEngine.UI.Button BronzeButton;

    public UnityEngine.UI.Button SilverButton;

    public UnityEngine.UI.Button GoldButton;

    public UnityEngine.UI.Button BronzeFinger;

    public UnityEngine.UI.Button SilverFinger;

    public UnityEngine.UI.Button GoldFinger;

    /// <summary>
    /// Flags are read once here, so a value saved after Start is not shown until the component
    /// starts again.
    /// </summary>
    public virtual void Start() {
        this.BTU = UnityEngine.PlayerPrefs.GetInt("BronzeTrophy");
        this.STU = UnityEngine.PlayerPrefs.GetInt("SilverTrophy");
        this.GTU = UnityEngine.PlayerPrefs.GetInt("GoldTrophy");
        this.BTF = UnityEngine.PlayerPrefs.GetInt("BronzeFinger");
        this.STF = UnityEngine.PlayerPrefs.GetInt("SilverFinger");
        this.GTF = UnityEngine.PlayerPrefs.GetInt("GoldFinger");
    }

    /// <summary>
    /// Buttons are only ever switched on here, so any flag other than 1 leaves a button as it was
    /// set in the scene.
    /// </summary>
    public virtual void Update() {
        if (this.BTU == 1) {
            this.BronzeButton.interactable = true;
        }
        if (this.STU == 1) {
            this.SilverButton.interactable = true;
        }
        if (this.GTU == 1) {
            this.GoldButton.interactable = true;
        }
        if (this.BTF == 1) {
            this.BronzeFinger.interactable = true;
        }
        if (this.STF == 1) {
            this.SilverFinger.interactable = true;
        }
        if (this.GTF == 1) {
            this.GoldFinger.interactable = true;
        }
    }

    public virtual void Main() {
    }
    
}
