/*
 * Asks AdMob to refresh the banner every 30 seconds, until this object is deactivated or
 * destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Admob_Banner_Refresh : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Refresh());
	}

	public virtual IEnumerator Refresh()
	{
		for(;;)
		{
			yield return new WaitForSeconds(30);
			AdmobAd.Instance().RefreshBannerAd();
		}
	}
}
