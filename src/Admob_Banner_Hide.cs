/*
 * Once a second, for as long as the coroutine runs, hides the AdMob banner whenever
 * Controller.canPlay is true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Admob_Banner_Hide : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(HideBanner());
	}

	public virtual IEnumerator HideBanner()
	{
		for(;;)
		{
			yield return new WaitForSeconds(1);
			if (Controller.canPlay)
			{
				AdmobAd.Instance().HideBannerAd();
			}
		}
	}
}
