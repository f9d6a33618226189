// Stand-in for the Unity engine's services (not the engine): time, input, screen, application,
// saved preferences, audio listener and immediate-mode GUI, with only the members the game's
// scripts call, plus the host's part of input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>The host sets input for the next frame; what is pressed or released in it lasts
    /// that frame, what is held lasts until released.</summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        static readonly List<Touch> touchList = new List<Touch>();
        static bool mouseHeld, mouseDown, mouseUp;
        /// <summary>In pixels from the bottom left of the screen.</summary>
        public static Vector3 mousePosition { get; private set; }
        public static Vector3 acceleration { get; set; }
        public static Touch[] touches => touchList.ToArray();
        public static Touch GetTouch(int index) => touchList[index];
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        public static void PressMouse(float x, float y) { mousePosition = new Vector3(x, y, 0); mouseDown = mouseHeld = true; }
        public static void ReleaseMouse(float x, float y) { mousePosition = new Vector3(x, y, 0); mouseUp = true; mouseHeld = false; }
        public static void PressKey(string name) { down.Add(name); held.Add(name); }
        public static void ReleaseKey(string name) { up.Add(name); held.Remove(name); }
        public static void AddTouch(TouchPhase phase, float x, float y) => touchList.Add(new Touch { phase = phase, position = new Vector2(x, y) });

        internal static void EndFrame()
        {
            mouseDown = mouseUp = false;
            down.Clear(); up.Clear(); touchList.Clear();
        }
        internal static void Clear()
        {
            EndFrame();
            held.Clear();
            mouseHeld = false;
            mousePosition = acceleration = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static ScreenOrientation orientation { get; set; }
        public static int sleepTimeout { get; set; }
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
        internal static void Reset() { width = 720; height = 1280; orientation = ScreenOrientation.Portrait; sleepTimeout = 0; }
        static Screen() => Reset();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int targetFrameRate { get; set; }
        /// <summary>The last URL OpenURL was given.</summary>
        public static string openedURL { get; private set; }
        /// <summary>True once Quit was called.</summary>
        public static bool quitRequested { get; private set; }
        /// <summary>Takes effect at the end of the frame: every object not kept is removed.</summary>
        public static void LoadLevel(string name) => Engine.LoadLevel(name);
        public static void OpenURL(string url) { openedURL = url; Console.WriteLine($"OpenURL {url}"); }
        public static void Quit() { quitRequested = true; Console.WriteLine("Quit"); }
        internal static void Reset() { loadedLevelName = null; targetFrameRate = -1; openedURL = null; quitRequested = false; }
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }
        public static int depth { get; set; }
        /// <summary>Maps GUI coordinates to the screen; reset before each OnGUI.</summary>
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static bool Button(Rect position, Texture image) => Released(position);
        public static bool Button(Rect position, string text, GUIStyle style) => Released(position);

        /// <summary>True in the frame the mouse is released inside the rect (GUI y counts from
        /// the top of the screen).</summary>
        static bool Released(Rect r)
        {
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
            var p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            return new Rect(a.x, a.y, b.x - a.x, b.y - a.y).Contains(p);
        }
    }
}
