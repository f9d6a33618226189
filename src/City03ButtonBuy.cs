/*
 * Buy button for location 3. It sits on screen at x 0.26 while Controller.location03 is 0 and
 * moves to x 2, off screen, once the flag is 1. A click with enough money deducts the price and
 * sets and saves the flag. Otherwise, if the location is still locked, it spawns info. Only the
 * location03 flag is written to PlayerPrefs; the reduced balance stays in Controller.totalMoney.
 */
using UnityEngine;

[System.Serializable]
public class City03ButtonBuy : MonoBehaviour
{
    public GameObject info;

    public void Update()
    {
        if (Controller.location03 == 1)
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if (Controller.location03 == 0)
        {
            var v = transform.position;
            v.x = 0.26f;
            transform.position = v;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Worked case: money 800 and price 500 leave 300 and unlock location 3. Money of
                // exactly 500 also buys and leaves 0.
                if (Controller.totalMoney >= Controller.location03Price)
                {
                    audio.Play();
                    Controller.totalMoney -= Controller.location03Price;
                    Controller.location03 = 1;
                    PlayerPrefs.SetInt("location03", Controller.location03);
                }
                // The flag set just above keeps info from showing after a successful buy. With
                // money 200 and price 500, info appears.
                if ((Controller.totalMoney <= Controller.location03Price) && (Controller.location03 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if (Controller.totalMoney >= Controller.location03Price)
        {
            audio.Play();
            Controller.totalMoney -= Controller.location03Price;
            Controller.location03 = 1;
            PlayerPrefs.SetInt("location03", Controller.location03);
        }
        if ((Controller.totalMoney <= Controller.location03Price) && (Controller.location03 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }
    }
}
