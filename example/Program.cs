// The start: does the engine's part for one boot and one run. It makes the boot scene's
// Controller, steps frames until the main menu loads, then loads the first city, makes the
// objects that scene would hold from the game's own classes, rides until the score table
// appears and prints the run's figures.
using System;
using UnityEngine;

static class Program
{
    static GameObject Make(GameObject go, params Type[] components)
    {
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    static void Main()
    {
        Engine.Reset();
        Make(new GameObject("Controller"), typeof(Controller), typeof(AudioSource));
        while (Application.loadedLevelName != "MenuMain") Engine.Frame(0.1f);

        Application.LoadLevel("location01");
        Engine.Frame(0.1f);
        GameObject player = Make(new GameObject("Player"), typeof(Player), typeof(Collider), typeof(AudioSource));
        player.tag = "Player";
        Make(new GameObject("PlayerShadow"), typeof(Animation));

        GameObject scoreTable = Make(Engine.Prefab("ScoreTable"), typeof(ScoreTableTotal), typeof(GUIText));
        scoreTable.GetComponent<ScoreTableTotal>().newHighScore = Engine.Prefab("NewHighScore");
        GameObject rider = Make(Engine.Prefab("Rider"), typeof(PlayerObject), typeof(Animation), typeof(AudioSource));
        var riding = rider.GetComponent<PlayerObject>();
        riding.scoreTable = scoreTable;
        riding.playerFall = new AnimationClip { name = "fall" };
        riding.crash = new AudioClip { name = "crash" };
        riding.money = new AudioClip { name = "coin" };
        var emitter = Make(new GameObject("PlayerEmitter"), typeof(PlayerEmitter)).GetComponent<PlayerEmitter>();
        emitter.player01 = rider;

        Make(new GameObject("GamePlayController"), typeof(GamePlayController));
        var countdown = Make(new GameObject("Message321GO"), typeof(Message321GO)).GetComponent<Message321GO>();
        countdown.three = Engine.Prefab("three");
        countdown.two = Engine.Prefab("two");
        countdown.one = Engine.Prefab("one");
        countdown.go = Engine.Prefab("go");
        Make(new GameObject("DistanceController"), typeof(DistanceController), typeof(GUIText));

        Make(new GameObject("Coin"), typeof(Money), typeof(Collider)).transform.position = new Vector3(0, 0, 40);
        Make(new GameObject("Block"), typeof(CollisionUpDown), typeof(Collider)).transform.position = new Vector3(0, 0, 60);

        while (!GameObject.Find("ScoreTable(Clone)")) Engine.Frame(0.05f);
        Engine.Frame(0.05f);
        Console.WriteLine($"distance {Controller.distance:F1}, money {Controller.money}, total {Controller.total}, " +
                          $"record {Controller.record}, TotalMoney {PlayerPrefs.GetInt("TotalMoney")}");
    }
}
