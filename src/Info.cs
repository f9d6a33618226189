using UnityEngine;

[System.Serializable]
public class Info : MonoBehaviour
{
    public virtual void Start()
    {
        // The shop and city buttons locate this object by the exact name "info".
        this.gameObject.name = "info";
    }
}
