/*
 * Holds the game state that other scripts read and write through static fields: crash and pause
 * flags, power-ups, the chosen player and location, unlocks, prices, money and settings. Start
 * loads the saved values from PlayerPrefs and keeps this object alive across scene loads. It also
 * sets the screen and frame-rate options, then moves to MenuMain after six seconds. Update turns a
 * space key press into a mouse flag that lasts one frame. The pitch methods and GameEnd are public
 * entry points for other scripts.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class Controller : MonoBehaviour
{
    /// <summary>
    /// These statics are not serialized, so they keep their values only for the current run unless
    /// Start reloads them from PlayerPrefs.
    /// </summary>
    [NonSerialized]
    public static bool playerCrashed;
    [NonSerialized]
    public static bool isPaused;
    [NonSerialized]
    public static bool canPlay;
    [NonSerialized]
    public static bool lowFuel;
    [NonSerialized]
    public static bool isJumping;
    [NonSerialized]
    public static bool isCrouch;
    [NonSerialized]
    public static bool magnet;
    [NonSerialized]
    public static bool showingQuestion;
    [NonSerialized]
    public static int location02;
    [NonSerialized]
    public static int location03;
    [NonSerialized]
    public static int location04;
    [NonSerialized]
    public static int player02;
    [NonSerialized]
    public static int player03;
    [NonSerialized]
    public static int player04;
    [NonSerialized]
    public static int player05;
    [NonSerialized]
    public static int player06;
    [NonSerialized]
    public static float distance;
    [NonSerialized]
    public static int money;
    [NonSerialized]
    public static float turboMoney;
    [NonSerialized]
    public static int total;
    [NonSerialized]
    public static int record;
    [NonSerialized]
    public static int totalMoney;
    [NonSerialized]
    public static int music;
    [NonSerialized]
    public static bool mouse;
    [NonSerialized]
    public static bool fuel = true;
    [NonSerialized]
    public static int times = 1;
    [NonSerialized]
    public static float speed = 8;
    [NonSerialized]
    public static int ad = 1;
    [NonSerialized]
    public static int player = 1;
    /// <summary>
    /// The location number is read by BackGroundLoading to pick a scene, 1 to 4. Player is read the
    /// same way by PlayerEmitter, 1 to 6.
    /// </summary>
    [NonSerialized]
    public static int location = 1;
    [NonSerialized]
    public static int location02Price = 10000;
    [NonSerialized]
    public static int location03Price = 20000;
    [NonSerialized]
    public static int location04Price = 30000;
    [NonSerialized]
    public static int player01 = 1;
    [NonSerialized]
    public static int player02Price = 10000;
    [NonSerialized]
    public static int player03Price = 20000;
    [NonSerialized]
    public static int player04Price = 30000;
    [NonSerialized]
    public static int player05Price = 40000;
    [NonSerialized]
    public static int player06Price = 50000;
    [NonSerialized]
    public static int volume = 5;
    [NonSerialized]
    public static int showAd = 1;
    public virtual IEnumerator Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every unlock flag and
        // total starts at 0.
        totalMoney = PlayerPrefs.GetInt("TotalMoney");
        music = PlayerPrefs.GetInt("Music");
        record = PlayerPrefs.GetInt("Record");
        location02 = PlayerPrefs.GetInt("location02");
        location03 = PlayerPrefs.GetInt("location03");
        location04 = PlayerPrefs.GetInt("location04");
        player02 = PlayerPrefs.GetInt("player02");
        player03 = PlayerPrefs.GetInt("player03");
        player04 = PlayerPrefs.GetInt("player04");
        player05 = PlayerPrefs.GetInt("player05");
        // Without this call, the first scene change would destroy this object along with its
        // AudioSource and the GameEnd coroutine host.
        DontDestroyOnLoad(gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(480, 800, true);
        Application.targetFrameRate = 800;
        record = PlayerPrefs.GetInt("Record");
        // The first scene stays up for six seconds before the main menu loads.
        yield return new WaitForSeconds(6);
        Application.LoadLevel("MenuMain");
    }
    public virtual void Update()
    {
        if (canPlay && !isPaused)
        {
            // GetKeyDown is true only on the frame the key goes down. Mouse therefore becomes true
            // for that frame and goes back to false on the next Update. It also stays false while
            // play is off or paused.
            if (Input.GetKeyDown("space") && !mouse)
            {
                mouse = true;
            }
            else
            {
                mouse = false;
            }
        }
    }
    public virtual void Pitch()
    {
        ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 1;
    }
    public virtual void PitchAdd()
    {
        // The pitch rises by 0.01 per call only while speed is at most 20. Above that it stays
        // where it is until Pitch resets it to 1.
        if (!(speed > 20))
        {
            ((AudioSource)GetComponent(typeof(AudioSource))).pitch = ((AudioSource)GetComponent(typeof(AudioSource))).pitch + 0.01f;
        }
    }
    /// <summary>
    /// Waits two seconds and then returns to MenuMain.
    /// </summary>
    public virtual IEnumerator GameEnd()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("MenuMain");
    }
}
