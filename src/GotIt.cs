/*
 * Destroys the assigned Canvas component when clicked, unlike CloseInfo, which only disables it.
 */
using System;
[Serializable]
public class GotIt : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas canvas;

    public virtual void OnMouseDown() {
        UnityEngine.Object.Destroy(this.canvas);
    }

    public virtual void Main() {
    }
    
}
