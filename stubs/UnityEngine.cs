// Stand-in for the Unity engine, which is not here: only the members that src/ calls, each doing
// its work in memory. The player in Player.cs plays the frames that drive it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Invoke calls not run yet: the scaled time each falls due, and the method to run.
        /// </summary>
        public readonly List<(float due, string methodName)> invokes = new List<(float, string)>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add((Time.time + time, methodName));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Scaled game time in seconds: it stands still while timeScale is 0.
        /// </summary>
        public static float time;
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The key that went down in this frame.
        /// </summary>
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>
        /// The click that the event pass hands to the buttons, in pixels from the top left; a
        /// button that takes it uses it up.
        /// </summary>
        public static (float x, float y)? click;

        /// <summary>
        /// True in the draw pass, which notes what it draws in drawn; false in the event pass.
        /// </summary>
        public static bool repaint;
        public static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (repaint)
            {
                drawn.Add(style.name);
                return false;
            }
            if (click is not (float x, float y) || x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
            {
                return false;
            }
            click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            if (repaint)
            {
                drawn.Add(image.name);
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>
        /// The level that LoadLevel asked for, loaded when the frame ends; -1 for none.
        /// </summary>
        public static int levelToLoad = -1;

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
    }
}
