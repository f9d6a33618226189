/*
 * At the start of a gameplay scene it asks AdmobAd to load an interstitial ad and sends "Pitch" to
 * the Controller object. It then resets the per-run statics on Controller: crash, pause and play
 * flags, distance, money and total to 0, times to 1, and magnet off.
 */
using UnityEngine;

[System.Serializable]
public class GamePlayController : MonoBehaviour
{
    public int range;
    public GameObject LoadAds;
    public GamePlayController()
    {
        range = 1;
    }

    public void Start()
    {
        AdmobAd.Instance().LoadInterstitialAd(true);
        GameObject.Find("Controller").SendMessage("Pitch", SendMessageOptions.DontRequireReceiver);
        Controller.playerCrashed = false;
        Controller.isPaused = false;
        Controller.canPlay = false;
        Controller.distance = 0;
        Controller.money = 0;
        Controller.total = 0;
        Controller.times = 1;
        Controller.magnet = false;
    }
}
