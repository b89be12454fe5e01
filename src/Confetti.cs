/*
 * A component whose Start, Update and Main methods are all empty.
 */
using System;
[Serializable]
public class Confetti : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

   
	
	public virtual void Main() {
	}
    
}
