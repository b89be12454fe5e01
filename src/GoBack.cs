/*
 * Loads the scene named Lose when this object is clicked.
 */
using System;
[Serializable]
public class GoBack : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Application.LoadLevel("Lose");
	}
	
	public virtual void Main() {
	}
    
}
