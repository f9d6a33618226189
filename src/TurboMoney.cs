/*
 * Builds a turbo bonus while the button is held and pays it on release: holding adds 8 a second to
 * Controller.turboMoney while there is fuel, play has begun and the player has not crashed.
 */
using UnityEngine;

[System.Serializable]
public class TurboMoney : MonoBehaviour {

public AnimationClip tMoneyShow;
public AnimationClip tMoneyHide;

	
	void Update () {
        if (Input.GetMouseButton(0)) {
            if (Controller.fuel) {
                if (Controller.canPlay) {
                    if (!Controller.playerCrashed) {
                        Controller.turboMoney = Controller.turboMoney + (8 * Time.deltaTime);
                        animation.Play(tMoneyShow.name);
                    }
                }
            }
        }
        if (Input.GetMouseButtonUp(0)) {
            if (Controller.canPlay) {
                // The cast drops the fraction: money 100 with turboMoney 3.9 gives 103, although
                // the F0 label showed 4.
                Controller.money = (int)(Controller.money + Controller.turboMoney);
                Controller.turboMoney = 0;
                animation.Play(tMoneyHide.name);
            }
        }
		guiText.text = "+$ " + Controller.turboMoney.ToString("F0");
	}
}
