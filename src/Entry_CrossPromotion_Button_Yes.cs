/*
 * Same as the frame button: plays its sound, opens the market link, clears the flag and destroys
 * the parent popup.
 */
using System;
using UnityEngine;

[Serializable]
public class Entry_CrossPromotion_Button_Yes : MonoBehaviour
{
    public virtual void Button()
    {
        base.audio.Play();
        Application.OpenURL("market://details?id=com.welrotra.policeclashracing3d");
        Controller.showingQuestion = false;
        UnityEngine.Object.Destroy(base.transform.parent.gameObject);
    }
}
