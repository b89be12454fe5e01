/*
 * Loads the scene named Homescreen when this object's collider is clicked.
 */
using System;
[Serializable]
public class ChangeScene : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Application.LoadLevel("Homescreen");
	}
	
	public virtual void Main() {
	}
    
}
