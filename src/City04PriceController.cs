/*
 * Each frame it writes Controller.location04Price as "$ " plus the number into this GUIText, and
 * hides the text once location 4 is owned.
 */
using UnityEngine;

[System.Serializable]
public class City04PriceController : MonoBehaviour
{
    public void Update()
    {
        ((GUIText)GetComponent(typeof(GUIText))).text = "$ " + Controller.location04Price.ToString();
        if (Controller.location04 == 1) ((GUIText)GetComponent(typeof(GUIText))).enabled = false;
    }
}
