/*
 * Declares a public trophyunlocked field; Start, Update and Main are all empty.
 */
using System;
[Serializable]
public class ViewTrophies : UnityEngine.MonoBehaviour {
    public float trophyunlocked;

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
    
}
