// Stand-in for the Unity engine's UI, event-system and event types: the members the game's scripts
// use, with no layout or rendering.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);

        public void RemoveListener(Action call) => listeners.Remove(call);

        public void Invoke()
        {
            foreach (Action call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
    }

    public class RawImage : Graphic
    {
        public Texture2D texture;
    }

    public class ScrollRect : Behaviour
    {
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
    }

    public class Button : Behaviour
    {
        /// <summary>
        /// Listeners added at run time are not copied by Instantiate.
        /// </summary>
        [NonSerialized] public UnityEvent onClick = new UnityEvent();
        public ColorBlock colors;
        public Image image;
    }
}
