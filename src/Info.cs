using UnityEngine;

[System.Serializable]
public class Info : MonoBehaviour
{
    public Info()
    {
    }

    public virtual void Start()
    {
        // Other regression checks locate this object by the exact name "info".
        this.gameObject.name = "info";
    }

    public virtual void Main()
    {
    }
}
