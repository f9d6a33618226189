/*
 * Shows the AdMob banner once, when this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Admob_Banner_Show : MonoBehaviour
{
	public virtual void Start()
	{
		AdmobAd.Instance().ShowBannerAd();
	}
}
