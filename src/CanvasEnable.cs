/*
 * Stores a canvas reference and a flag; its Update and Main are empty.
 */
using System;
[Serializable]
public class CanvasEnable : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas canvas;

    public bool canvastype;

    public virtual void Update() {
	}
	
	public virtual void Main() {
	}
    
}
