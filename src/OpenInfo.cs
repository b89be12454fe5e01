/*
 * Re-enables the assigned canvas when clicked, the counterpart of CloseInfo.
 */
using System;
[Serializable]
public class OpenInfo : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas canvas;

    public virtual void OnMouseDown() {
        this.canvas.enabled = true;
    }

    public virtual void Main() {
    }
    
}
