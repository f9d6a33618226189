/*
 * Shop button for the currently selected player entry. Each frame it reads Controller.player and
 * the matching ownership flag (player01 to player06) to place itself, and on a click it spends
 * Controller.totalMoney to set that flag. Ownership and balance are statics on Controller and are
 * written to PlayerPrefs in the same step as a purchase. When money is short and the entry is not
 * owned, it spawns the info prefab unless an object named "info" is already found. Update treats a
 * mouse release over the GUITexture as a click, and OnMouseDown applies the purchase rules on a
 * press.
 */
using UnityEngine;

[System.Serializable]
public class ButtonBuy : MonoBehaviour
{
    /// <summary>
    /// Prefab instantiated when a purchase cannot be paid for. It is created only while
    /// GameObject.Find("info") returns null, so repeated clicks do not stack copies of an object by
    /// that name.
    /// </summary>
    public GameObject info;

    /// <summary>
    /// Runs every frame in two stages: it first places the button from the ownership flag of the
    /// current selection, then checks for a click. Each flag is compared only with 0 and 1, so any
    /// other value leaves the position unchanged.
    /// </summary>
    public void Update()
    {
        // An owned entry gets x = 2, which is outside the 0 to 1 screen range a GUITexture is
        // drawn in, so the buy button leaves the screen. The whole position is copied first so y
        // and z are kept.
        if ((Controller.player == 1) && (Controller.player01 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        // An unowned entry gets x = 0.74, which puts the button back on screen so it can be
        // clicked.
        if ((Controller.player == 1) && (Controller.player01 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }
        if ((Controller.player == 2) && (Controller.player02 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if ((Controller.player == 2) && (Controller.player02 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }
        if ((Controller.player == 3) && (Controller.player03 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if ((Controller.player == 3) && (Controller.player03 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }
        if ((Controller.player == 4) && (Controller.player04 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if ((Controller.player == 4) && (Controller.player04 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }
        if ((Controller.player == 5) && (Controller.player05 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if ((Controller.player == 5) && (Controller.player05 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }
        if ((Controller.player == 6) && (Controller.player06 == 1))
        {
            var v = transform.position;
            v.x = 2;
            transform.position = v;
        }
        if ((Controller.player == 6) && (Controller.player06 == 0))
        {
            var v = transform.position;
            v.x = 0.74f;
            transform.position = v;
        }

        // A release of the left mouse button counts as a click only when HitTest finds the mouse
        // inside this GUITexture's screen rectangle.
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Worked case: money 500 and price 300 leave 200, set the flag to 1, save both
                // values and play the sound. Money equal to the price also buys and leaves 0.
                // Selection 1 has no purchase branch, so for it the button is only placed.
                if ((Controller.player == 2) && (Controller.totalMoney >= Controller.player02Price))
                {
                    Controller.totalMoney -= Controller.player02Price;
                    Controller.player02 = 1;
                    // The flag and the new balance go to separate PlayerPrefs keys within the same
                    // click.
                    PlayerPrefs.SetInt("player02", Controller.player02);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                    audio.Play();
                }
                // This check runs after the purchase block, so it sees the updated values. With
                // money 200 and price 300 nothing is bought, the flag is still 0 and info appears.
                // After a buy at exactly the price, money is 0, which is at most 300, but the flag
                // is now 1, so no info is shown.
                if ((Controller.player == 2) && (Controller.totalMoney <= Controller.player02Price) && (Controller.player02 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }

                if ((Controller.player == 3) && (Controller.totalMoney >= Controller.player03Price))
                {
                    Controller.totalMoney -= Controller.player03Price;
                    Controller.player03 = 1;
                    PlayerPrefs.SetInt("player03", Controller.player03);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                    audio.Play();
                }
                if ((Controller.player == 3) && (Controller.totalMoney <= Controller.player03Price) && (Controller.player03 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }

                if ((Controller.player == 4) && (Controller.totalMoney >= Controller.player04Price))
                {
                    Controller.totalMoney -= Controller.player04Price;
                    Controller.player04 = 1;
                    PlayerPrefs.SetInt("player04", Controller.player04);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                    audio.Play();
                }
                if ((Controller.player == 4) && (Controller.totalMoney <= Controller.player04Price) && (Controller.player04 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }

                if ((Controller.player == 5) && (Controller.totalMoney >= Controller.player05Price))
                {
                    Controller.totalMoney -= Controller.player05Price;
                    Controller.player05 = 1;
                    PlayerPrefs.SetInt("player05", Controller.player05);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                    audio.Play();
                }
                if ((Controller.player == 5) && (Controller.totalMoney <= Controller.player05Price) && (Controller.player05 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }

                if ((Controller.player == 6) && (Controller.totalMoney >= Controller.player06Price))
                {
                    Controller.totalMoney -= Controller.player06Price;
                    Controller.player06 = 1;
                    PlayerPrefs.SetInt("player06", Controller.player06);
                    PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
                    audio.Play();
                }
                if ((Controller.player == 6) && (Controller.totalMoney <= Controller.player06Price) && (Controller.player06 == 0))
                {
                    if (GameObject.Find("info") == null) Instantiate(info);
                }
            }
        }
    }

    /// <summary>
    /// Mouse-press entry point. It applies the same purchase and info rules as the click handling
    /// in Update, with the same Controller statics and PlayerPrefs keys. The two checks run in the
    /// same order, so a successful buy never also shows info.
    /// </summary>
    public void OnMouseDown()
    {
        if ((Controller.player == 2) && (Controller.totalMoney >= Controller.player02Price))
        {
            Controller.totalMoney -= Controller.player02Price;
            Controller.player02 = 1;
            PlayerPrefs.SetInt("player02", Controller.player02);
            PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
            audio.Play();
        }
        if ((Controller.player == 2) && (Controller.totalMoney <= Controller.player02Price) && (Controller.player02 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }

        if ((Controller.player == 3) && (Controller.totalMoney >= Controller.player03Price))
        {
            Controller.totalMoney -= Controller.player03Price;
            Controller.player03 = 1;
            PlayerPrefs.SetInt("player03", Controller.player03);
            PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
            audio.Play();
        }
        if ((Controller.player == 3) && (Controller.totalMoney <= Controller.player03Price) && (Controller.player03 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }

        if ((Controller.player == 4) && (Controller.totalMoney >= Controller.player04Price))
        {
            Controller.totalMoney -= Controller.player04Price;
            Controller.player04 = 1;
            PlayerPrefs.SetInt("player04", Controller.player04);
            PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
            audio.Play();
        }
        if ((Controller.player == 4) && (Controller.totalMoney <= Controller.player04Price) && (Controller.player04 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }

        if ((Controller.player == 5) && (Controller.totalMoney >= Controller.player05Price))
        {
            Controller.totalMoney -= Controller.player05Price;
            Controller.player05 = 1;
            PlayerPrefs.SetInt("player05", Controller.player05);
            PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
            audio.Play();
        }
        if ((Controller.player == 5) && (Controller.totalMoney <= Controller.player05Price) && (Controller.player05 == 0))
        {
            if (GameObject.Find("info") == null) Instantiate(info);
        }
    }
}
