/*
 * Each frame, slides this object along x toward the target's x at 2 units per second, and turns
 * horizontal touch swipes into changes of the shared Controller.player index. A left swipe raises
 * the index and a right swipe lowers it, each 0.2 seconds after the touch ends.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CameraMenuSelect : MonoBehaviour
{
	public GameObject target;
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The second check reads the position this step may have just moved. So near the target,
		// the object can step right and then back left, staying within 2*deltaTime of the target
		// x.
		if (!(base.transform.position.x > target.transform.position.x))
		{
			float num = base.transform.position.x + 2 * Time.deltaTime;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (!(base.transform.position.x < target.transform.position.x))
		{
			float num = base.transform.position.x - 2 * Time.deltaTime;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}

		if (Input.touches.Length <= 0)
		{
			return;
		}
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began)
		{
			firstPressPos = new Vector2(touch.position.x, touch.position.y);
		}
		if (touch.phase == TouchPhase.Ended)
		{
			secondPressPos = new Vector2(touch.position.x, touch.position.y);
			// After normalising, the code counts a swipe as horizontal only when |y| < 0.5, that
			// is, within 30 degrees of the x axis. Example: a drag of (-100, 20) becomes about
			// (-0.98, 0.20), so x < 0 and |y| < 0.5, and it counts as a left swipe.
			currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			currentSwipe.Normalize();
			if (!(currentSwipe.x >= 0f) && !(currentSwipe.y <= -0.5f) && !(currentSwipe.y >= 0.5f))
			{
				StartCoroutine(SwipeLeft());
			}
			if (!(currentSwipe.x <= 0f) && !(currentSwipe.y <= -0.5f) && !(currentSwipe.y >= 0.5f))
			{
				StartCoroutine(SwipeRight());
			}
		}
	}

	public virtual IEnumerator SwipeLeft()
	{
		yield return new WaitForSeconds(0.2f);
		// The value is tested when the delay ends, not when the swipe happens, so starting from 1
		// to 3 swipes can push the index no higher than 4.
		if (Controller.player <= 3)
		{
			Controller.player++;
		}
	}

	public virtual IEnumerator SwipeRight()
	{
		yield return new WaitForSeconds(0.2f);
		// Swipes can lower the index no further than 1.
		if (Controller.player >= 2)
		{
			Controller.player--;
		}
	}
}
