/*
 * Loads the scene named Lose when clicked, the same as GoBack.
 */
using System;
[Serializable]
public class ReturnButton : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Application.LoadLevel("Lose");
	}
	
	public virtual void Main() {
	}
    
}
