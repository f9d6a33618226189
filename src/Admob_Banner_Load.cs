/*
 * When this component starts, requests one bottom-centred 320x50 AdMob banner with zero offset.
 */
using System;
using UnityEngine;

[Serializable]
public class Admob_Banner_Load : MonoBehaviour
{
	public virtual void Start()
	{
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered, new Vector2(0f, 0f), true);
	}
}
