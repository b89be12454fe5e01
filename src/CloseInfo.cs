/*
 * Hides the assigned canvas, without destroying it, when this object is clicked.
 */
using System;
[Serializable]
public class CloseInfo : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas canvas;

    public virtual void OnMouseDown() {
        this.canvas.enabled = false;
    }

    public virtual void Main() {
    }
    
}
