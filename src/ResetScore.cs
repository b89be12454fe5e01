/*
 * Zeroes the saved high score, the best average clicks per second and all six trophy and finger
 * flags that ClickCounter writes and Trophy reads, then saves PlayerPrefs.
 */
using System;
[Serializable]
public class ResetScore : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void OnClick() {
		UnityEngine.PlayerPrefs.SetInt("HighScore",0);
        UnityEngine.PlayerPrefs.SetInt("BronzeTrophy",0);
        UnityEngine.PlayerPrefs.SetInt("SilverTrophy",0);
        UnityEngine.PlayerPrefs.SetInt("GoldTrophy",0);
        UnityEngine.PlayerPrefs.SetInt("GoldFinger",0);
        UnityEngine.PlayerPrefs.SetInt("SilverFinger",0);
        UnityEngine.PlayerPrefs.SetInt("BronzeFinger",0);
        UnityEngine.PlayerPrefs.SetInt("ACPS", 0);
        // Save writes the values to disk at once instead of waiting for the application to quit.
        UnityEngine.PlayerPrefs.Save();
    }
    
	
	public virtual void Main() {
	}
    
}
