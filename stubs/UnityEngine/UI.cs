// Stand-in for Unity's UI package (UnityEngine.UI): Text, Image, Button, Slider, GraphicRaycaster as plain holders.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = ""; }
    public class Image : Graphic
    {
        float _fill = 1f;
        public Sprite sprite;
        /// <summary>Kept within 0..1, as Unity does.</summary>
        public float fillAmount { get { return _fill; } set { _fill = Mathf.Clamp01(value); } }
    }
    public struct ColorBlock { public Color normalColor; }
    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors = new ColorBlock { normalColor = Color.white };
    }
    public class Button : Selectable { public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent(); }
    /// <summary>
    /// The value is stored as given; Unity's Slider clamps it between its minimum and maximum,
    /// which are 0 and 1 by default.
    /// </summary>
    public class Slider : Selectable { public float value; }
    public class GraphicRaycaster : Behaviour { }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly System.Collections.Generic.List<System.Action> listeners = new System.Collections.Generic.List<System.Action>();
        public void AddListener(System.Action a) { listeners.Add(a); }
        public void Invoke() { foreach (var a in listeners.ToArray()) a(); }
    }
}
