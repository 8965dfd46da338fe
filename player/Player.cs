using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the console: loads the intro, runs frames and turns typed commands
/// into clicks, typing, waiting and a look at the screen.
/// </summary>
public static class Player
{
    static Button pressed;

    /// <summary>
    /// Starts the game with the player prefs kept in the given file.
    /// </summary>
    public static void Start(string prefsFile)
    {
        PlayerPrefs.Open(prefsFile);
        Input.held.Clear();
        pressed = null;
        Engine.Scenes["IntroScene"] = Scenes.IntroScene;
        Engine.Scenes["MainScene"] = Scenes.MainScene;
        SceneManager.LoadScene("IntroScene");
        Engine.LoadPending();
    }

    public static void Do(string line)
    {
        var words = line.Trim().Split(' ', 3);
        Engine.Call(() =>
        {
            switch (words[0])
            {
                case "click":
                    Press(words[1]);
                    Release();
                    break;
                case "press":
                    Press(words[1]);
                    break;
                case "release":
                    Release();
                    break;
                case "type":
                    Find(words[1]).GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
                    break;
                case "wait":
                    Wait(words.Length > 1 ? double.Parse(words[1], CultureInfo.InvariantCulture) : 1);
                    break;
                case "show":
                    Console.WriteLine(Show());
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("commands: click NAME, press NAME, release, type NAME TEXT, wait SECONDS, show, quit");
                    break;
            }
        });
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>
    /// Plays that much game time at 60 frames a second.
    /// </summary>
    public static void Wait(double seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
        {
            Engine.Frame(1 / 60f);
        }
    }

    /// <summary>
    /// A line for each object: its name, whether it is hidden, and what its components show.
    /// </summary>
    public static string Show()
    {
        return string.Join(Environment.NewLine, Engine.Objects.Select(o =>
        {
            var parts = new List<string> { o.name };
            if (!o.activeInHierarchy)
            {
                parts.Add("hidden");
            }
            foreach (var component in o.Components)
            {
                switch (component)
                {
                    case Text text:
                        parts.Add("\"" + text.text + "\"");
                        break;
                    case Image image:
                        parts.Add(string.Format(CultureInfo.InvariantCulture, "fill {0:0.##} sprite {1} colour {2} size {3}",
                            image.fillAmount, image.sprite?.name ?? "none", image.color, image.rectTransform.sizeDelta));
                        break;
                    case Button button:
                        parts.Add(button.interactable ? "on" : "off");
                        break;
                    case InputField field:
                        parts.Add("[" + field.text + "]");
                        break;
                }
            }
            return string.Join(" ", parts);
        }));
    }

    /// <summary>
    /// Presses the button as the mouse does, if it is interactable and shown.
    /// </summary>
    static void Press(string name)
    {
        pressed = Find(name)?.GetComponent<Button>();
        if (pressed == null || !pressed.interactable || !pressed.gameObject.activeInHierarchy)
        {
            pressed = null;
            Console.WriteLine(name + " does not respond");
            return;
        }
        Input.held.Add(KeyCode.Mouse0);
        pressed.onPress.Invoke();
    }

    /// <summary>
    /// Lets the mouse go: the pressed button's release handlers run, then its click handlers.
    /// </summary>
    static void Release()
    {
        Input.held.Remove(KeyCode.Mouse0);
        var button = pressed;
        pressed = null;
        if (button != null)
        {
            button.onRelease.Invoke();
            button.onClick.Invoke();
            Engine.LoadPending();
        }
    }
}
