/*
 * Loads the scene named Trophy Room when this object is clicked.
 */
using System;
[Serializable]
public class GoToTrophies : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Application.LoadLevel("Trophy Room");
	}
	
	public virtual void Main() {
	}
    
}
