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

    /// <summary>A touch that begins at one point and ends at the other, then 0.3 s more.</summary>
    protected static void Swipe(float x0, float y0, float x1, float y1)
    {
        Input.AddTouch(TouchPhase.Began, x0, y0);
        Engine.Frame(0.1f);
        Input.AddTouch(TouchPhase.Ended, x1, y1);
        Engine.Frame(0.1f);
        Engine.Run(0.3f);
    }

    /// <summary>Releases the mouse at a point in GUI coordinates (y from the top).</summary>
    protected static void GuiClick(float x, float y)
    {
        Input.ReleaseMouse(x, Screen.height - y);
        Engine.Frame(0.1f);
    }

    /// <summary>Clicks the object's collider, as the engine does when a press lands on it.</summary>
    protected static void Click(GameObject go)
    {
        Engine.Click(go);
        Engine.Frame(0.1f);
    }
}

/// <summary>A booted game and a city scene: "Player", "PlayerShadow" and the character made
/// through PlayerEmitter, whose clips are named after its fields.</summary>
public abstract class City : Scene
{
    protected readonly GameObject controller, player, shadow, scoreTable = Prefab("ScoreTable");
    protected readonly PlayerObject rider;

    protected City()
    {
        controller = Make("Controller", typeof(Controller), typeof(AudioSource));
        Engine.Run(6.1f);
        player = Make("Player", typeof(Player), typeof(Collider), typeof(AudioSource));
        player.tag = "Player";
        shadow = Make("PlayerShadow", typeof(PlayerShadow), typeof(Animation));
        var character = Prefab("Character", typeof(PlayerObject), typeof(Animation), typeof(AudioSource)).GetComponent<PlayerObject>();
        foreach (FieldInfo f in typeof(PlayerObject).GetFields().Where(f => f.FieldType == typeof(AudioClip) || f.FieldType == typeof(AnimationClip)))
        {
            var clip = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
            clip.name = f.Name;
            f.SetValue(character, clip);
        }
        character.scoreTable = scoreTable;
        Add<PlayerEmitter>("PlayerEmitter").player01 = character.gameObject;
        Engine.Frame(0.1f);
        rider = GameObject.Find("PlayerObject").GetComponent<PlayerObject>();
    }

    /// <summary>An object with a collider of its own at the given place.</summary>
    protected static GameObject Thing(string name, Type script, float x, float z) =>
        At(Make(name, script, typeof(Collider)), x, 0, z);

    protected bool Crashed => Controller.playerCrashed && !shadow && rider.animation.playing == "playerFall";
}
