/*
 * Loads another scene by name when this object's collider is clicked.
 */
using System;
[Serializable]
public class ChangeToFacebook : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Application.LoadLevel("Facebook Scene");
	}
	
	public virtual void Main() {
	}
    
}
