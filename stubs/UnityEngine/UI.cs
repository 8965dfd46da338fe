// A plain stand-in for the game engine's UI, event and scene libraries: only what the scripts and
// the start call.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            calls.ForEach(call => Engine.Call(call));
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
        /// <summary>
        /// The pointer-down and pointer-up triggers that the editor sets on a button.
        /// </summary>
        public UnityEvent onPress = new UnityEvent();
        public UnityEvent onRelease = new UnityEvent();
    }

    public class Image : Component
    {
        float fill = 1;
        public Sprite sprite;
        public Color32 color = new Color32(255, 255, 255, 255);
        public RectTransform rectTransform = new RectTransform();

        /// <summary>
        /// Held within 0 to 1; NaN stays NaN.
        /// </summary>
        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene of that name replaces the current one before the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
