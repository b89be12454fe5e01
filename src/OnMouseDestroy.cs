/*
 * Destroys this whole GameObject when its collider is clicked.
 */
using System;
[Serializable]
public class OnMouseDestroy : UnityEngine.MonoBehaviour {
    public virtual void OnMouseDown() {
        UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main() {
	}
    
}
