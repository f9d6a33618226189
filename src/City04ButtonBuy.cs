/*
 * Buy button for location 4. It sits on screen at x 0.74 while Controller.location04 is 0 and
 * moves to x 2, off screen, once the flag is 1. A click with enough money deducts the price and
 * sets and saves the flag. Otherwise, if the location is still locked, it spawns info. Only the
 * location04 flag is written to PlayerPrefs; the reduced balance stays in Controller.totalMoney.
 */
using UnityEngine;

[System.Serializable]
public class City04ButtonBuy : MonoBehaviour
{
    public GameObject info;

    public void Update()
    {
        if (Controller.location04 == 1)
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if (Controller.location04 == 0)
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Worked case: money 900 and price 700 leave 200 and unlock location 4. Money of
                // exactly 700 also buys and leaves 0.
                if (Controller.totalMoney >= Controller.location04Price)
                {
                    audio.Play();
                    Controller.totalMoney -= Controller.location04Price;
                    Controller.location04 = 1;
                    PlayerPrefs.SetInt("location04", Controller.location04);
                }
                // The flag set just above keeps info from showing after a successful buy. With
                // money 100 and price 700, info appears.
                if ((Controller.totalMoney <= Controller.location04Price) && (Controller.location04 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if (Controller.totalMoney >= Controller.location04Price)
        {
            audio.Play();
            Controller.totalMoney -= Controller.location04Price;
            Controller.location04 = 1;
            PlayerPrefs.SetInt("location04", Controller.location04);
        }
        if ((Controller.totalMoney <= Controller.location04Price) && (Controller.location04 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }
    }
}
