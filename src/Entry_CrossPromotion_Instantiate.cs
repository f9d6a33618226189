/*
 * One second after start, spawns one of three popup prefabs chosen at random.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Entry_CrossPromotion_Instantiate : MonoBehaviour
{
    public GameObject entry_CrossPromotion_01;
    public GameObject entry_CrossPromotion_02;
    public GameObject entry_CrossPromotion_03;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        // The integer overload of Random.Range excludes its upper bound, so frame is 1, 2 or 3
        // with equal chance. Exactly one of the branches below runs.
        int frame = UnityEngine.Random.Range(1, 4);
        if (frame == 1)
        {
            UnityEngine.Object.Instantiate(this.entry_CrossPromotion_01);
        }
        if (frame == 2)
        {
            UnityEngine.Object.Instantiate(this.entry_CrossPromotion_02);
        }
        if (frame == 3)
        {
            UnityEngine.Object.Instantiate(this.entry_CrossPromotion_03);
        }
    }
}
