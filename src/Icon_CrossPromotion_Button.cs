/*
 * On a button press, plays its sound, clears Controller.showingQuestion, opens a market link and
 * destroys the parent popup.
 */
using System;
using UnityEngine;

[Serializable]
public class Icon_CrossPromotion_Button : MonoBehaviour
{
    public virtual void Button()
    {
        base.audio.Play();
        Controller.showingQuestion = false;
        Application.OpenURL("market://details?id=com.welrotra.policeclashracing3d");
        UnityEngine.Object.Destroy(base.transform.parent.gameObject);
    }
}
