/*
 * Buy button for location 2. Each frame it moves off screen once Controller.location02 is 1 and
 * sits at x 0.74 while the flag is 0. A click either spends Controller.totalMoney to set the flag
 * and saves both the flag and the balance to PlayerPrefs, or spawns the info prefab when money is
 * short and the location is still locked. ButtonLocation02 opens the location only after this flag
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class City02ButtonBuy : MonoBehaviour
{
    public GameObject info;

    public void Update()
    {
        if (Controller.location02 == 1)
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if (Controller.location02 == 0)
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Worked case: money 1000 and price 600 leave 400 and unlock the location. Money
                // equal to the price also buys.
                if (Controller.totalMoney >= Controller.location02Price)
                {
                    audio.Play();
                    Controller.totalMoney -= Controller.location02Price;
                    Controller.location02 = 1;
                    PlayerPrefs.SetInt("location02", Controller.location02);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                }
                // This check runs after the purchase, so a successful buy (flag now 1) never shows
                // info. With money 300 and price 600, the flag stays 0 and info appears unless one
                // is already found.
                if ((Controller.totalMoney <= Controller.location02Price) && (Controller.location02 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if (Controller.totalMoney >= Controller.location02Price)
        {
            audio.Play();
            Controller.totalMoney -= Controller.location02Price;
            Controller.location02 = 1;
            PlayerPrefs.SetInt("location02", Controller.location02);
            PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
        }
        if ((Controller.totalMoney <= Controller.location02Price) && (Controller.location02 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }
    }
}
