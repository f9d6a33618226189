/*
 * When the scene starts, creates one copy of the player prefab chosen by Controller.player. The
 * six prefab fields are assigned in the editor.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayerEmitter : MonoBehaviour
{
    public GameObject player01;
    public GameObject player02;
    public GameObject player03;
    public GameObject player04;
    public GameObject player05;
    public GameObject player06;
    public virtual void Start()
    {
        // Only values 1 to 6 match a prefab. Any other value creates no player.
        if (Controller.player == 1)
        {
            Instantiate(player01);
        }
        if (Controller.player == 2)
        {
            Instantiate(player02);
        }
        if (Controller.player == 3)
        {
            Instantiate(player03);
        }
        if (Controller.player == 4)
        {
            Instantiate(player04);
        }
        if (Controller.player == 5)
        {
            Instantiate(player05);
        }
        if (Controller.player == 6)
        {
            Instantiate(player06);
        }
    }
}
