// Stands in for the Unity engine: the UI components and the events that buttons raise.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Slider : Component
    {
        float current, max = 1f;

        // As in Unity, the value stays within 0 and maxValue.
        public float value { get => current; set => current = value < 0f ? 0f : value > max ? max : value; }

        public float maxValue
        {
            get => max;
            set { max = value; this.value = current; }
        }
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}
