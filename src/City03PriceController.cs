/*
 * Each frame it writes Controller.location03Price as "$ " plus the number into this GUIText, and
 * hides the text once location 3 is owned.
 */
using UnityEngine;

[System.Serializable]
public class City03PriceController : MonoBehaviour
{
    public void Update()
    {
        ((GUIText)GetComponent(typeof(GUIText))).text = "$ " + Controller.location03Price.ToString();
        if (Controller.location03 == 1) ((GUIText)GetComponent(typeof(GUIText))).enabled = false;
    }
}
