// Test helpers: a fresh engine and game state for each test, and the host's part (making the
// objects a scene would hold, tapping, stepping frames).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    /// <summary>Controller's statics as the game starts.</summary>
    static readonly (FieldInfo, object)[] start = typeof(Controller).GetFields(BindingFlags.Public | BindingFlags.Static)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected Scene()
    {
        Engine.Reset();
        foreach (var (field, value) in start) field.SetValue(null, value);
        foreach (Type t in new[] { typeof(AdmobAd), typeof(GoogleGPGS) })
            t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>A live object with the given components; a GUITexture gets a 100x50 inset.</summary>
    protected static GameObject Make(string name, params Type[] components) => With(new GameObject(name), components);
    protected static GameObject Prefab(string name, params Type[] components) => With(Engine.Prefab(name), components);
    static GameObject With(GameObject go, Type[] components)
    {
        foreach (Type t in components) go.AddComponent(t);
        if (go.guiTexture) go.guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        return go;
    }
    protected static T Add<T>(string name, params Type[] more) where T : Component =>
        Make(name, more).AddComponent<T>();
    protected static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>Presses and releases the mouse over the object's GUITexture.</summary>
    protected static void Tap(GameObject go)
    {
        Vector3 p = go.transform.position;
        float x = p.x * Screen.width + 10, y = p.y * Screen.height + 10;
        Input.PressMouse(x, y);
        Engine.Frame(0.1f);
        Input.ReleaseMouse(x, y);
        Engine.Frame(0.1f);
    }

    /// <summary>Clicks the object's collider, as the engine does when a press lands on it.</summary>
    protected static void Click(GameObject go)
    {
        Engine.Click(go);
        Engine.Frame(0.1f);
    }
}
