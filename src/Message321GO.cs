/*
 * Runs the start countdown as one coroutine: three, two, one and go appear in turn, each removed
 * by its clone name, and Controller.canPlay is set as go appears. Three stays 2 s, two and one 1 s
 * each, go 2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Message321GO : MonoBehaviour {

	public GameObject three;
	public GameObject two;
	public GameObject one;
	public GameObject go;
	
	IEnumerator Start () {
		Instantiate(three);
		yield return new WaitForSeconds(2);
		Destroy(GameObject.Find("three(Clone)"));
		Instantiate(two);
		yield return new WaitForSeconds(1);
		Destroy(GameObject.Find("two(Clone)"));
		Instantiate(one);
		yield return new WaitForSeconds(1);
		Destroy(GameObject.Find("one(Clone)"));
		Instantiate(go);
        Controller.canPlay = true;
		yield return new WaitForSeconds(2);
		Destroy(GameObject.Find("go(Clone)"));
	}
	
	void Update () {
	}
}
