// A stand-in for Unity's UI module (see Object.cs): a text holds its string, a button its state and
// the method that the scene wires to it.
using System;

namespace UnityEngine.UI {
    public class Text : Component {
        public string text = "";
    }

    public class Button : Component {
        public bool interactable = true;

        public Action onClick;
    }
}
