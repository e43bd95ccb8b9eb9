// A plain stand-in of Unity's UI and TextMeshPro for running the game's scripts here; it is not Unity.
using System;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Text : Component
    {
        public string text;
    }

    public class InputField : Component
    {
        public string text = "";

        /// <summary>
        /// Here this is any Image on the field's object; in Unity it is the targetGraphic as an
        /// Image.
        /// </summary>
        public Image image => GetComponent<Image>();
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
        public bool interactable = true;

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call) => listeners += call;
            public void RemoveAllListeners() => listeners = null;
            internal void Invoke() => listeners?.Invoke();
        }
    }
}

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
