using System;
using UnityEngine;

[Serializable]
public class ShowAds : MonoBehaviour
{
    public ShowAds()
    {
    }

    public virtual void Main()
    {
    }

    public virtual void Start()
    {
        // Requests an interstitial as soon as this object is spawned.
        AdmobAd.Instance().ShowInterstitialAd();
    }
}
