/*
 * Closes the popup without opening a link. Start raises Controller.showingQuestion while the popup
 * exists, and both the button and the Escape key clear it and destroy the parent.
 */
using System;
using UnityEngine;

[Serializable]
public class Entry_CrossPromotion_Button_No : MonoBehaviour
{
    public virtual void Button()
    {
        base.audio.Play();
        Controller.showingQuestion = false;
        UnityEngine.Object.Destroy(base.transform.parent.gameObject);
    }

    public virtual void Start()
    {
        Controller.showingQuestion = true;
    }

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Controller.showingQuestion = false;
            UnityEngine.Object.Destroy(base.transform.parent.gameObject);
        }
    }
}
