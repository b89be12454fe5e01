/*
 * Clicking sets the static reset flag; Update then reloads Homescreen, and Timer.Update also reads
 * the flag, restoring its countdown and clearing it.
 */
using System;
[Serializable]
public class Reset : UnityEngine.MonoBehaviour {
    [NonSerialized]
    public static bool reset;

    static Reset() {
        reset = false;
    }

    public virtual void Start() {
        reset = false;
    }

    public virtual void Update() {
    	if(reset)
		UnityEngine.Application.LoadLevel("Homescreen");
	}
	
	public virtual void OnMouseDown() {
    	reset = true;
	}
	
	public virtual void Main() {
	}
    
}
