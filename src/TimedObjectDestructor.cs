/*
 * Destroys its GameObject timeOut seconds after Awake, one second by default; timeOut is read only
 * in Awake, and if detachChildren is set, children are unparented first and survive.
 */
using System;
[Serializable]
public class TimedObjectDestructor : UnityEngine.MonoBehaviour {
    public float timeOut;

    public bool detachChildren;

    public TimedObjectDestructor() {
        this.timeOut = 1f;
    }

    public virtual void Awake() {
        this.Invoke("DestroyNow", this.timeOut);
    }

    public virtual void DestroyNow() {
        if (this.detachChildren) {
            this.transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(this.gameObject);
    }

    public virtual void Main() {
    }
    
}
