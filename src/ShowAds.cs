/*
 * Asks AdmobAd to show an interstitial ad as soon as this object starts, so spawning it triggers
 * the ad.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowAds : MonoBehaviour
{
    public virtual void Start()
    {
        AdmobAd.Instance().ShowInterstitialAd();
    }
}
