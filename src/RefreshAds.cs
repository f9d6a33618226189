/*
 * Keeps its object alive across scene loads and asks AdMob to refresh the banner every RefreshTime
 * seconds, 60 by default.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RefreshAds : MonoBehaviour
{
	public int RefreshTime;

	public RefreshAds()
	{
		RefreshTime = 60;
	}

	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.transform.gameObject);
		StartCoroutine(Refresh());
	}

	public virtual IEnumerator Refresh()
	{
		for(;;)
		{
			// RefreshTime is read on each pass, so a new value takes effect from the next wait.
			yield return new WaitForSeconds(RefreshTime);
			AdmobAd.Instance().RefreshBannerAd();
		}
	}
}
