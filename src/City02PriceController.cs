/*
 * Each frame it writes Controller.location02Price as "$ " plus the number into this GUIText, and
 * hides the text once location 2 is owned.
 */
using UnityEngine;

[System.Serializable]
public class City02PriceController : MonoBehaviour
{
    public void Update()
    {
        ((GUIText)GetComponent(typeof(GUIText))).text = "$ " + Controller.location02Price.ToString();
        if (Controller.location02 == 1) ((GUIText)GetComponent(typeof(GUIText))).enabled = false;
    }
}
