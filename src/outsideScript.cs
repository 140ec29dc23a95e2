/*
 * Displays the assigned canvas while a Player-tagged collider is within this trigger volume, and
 * hides it once the collider leaves.
 */
using UnityEngine;

public class outsideScript : MonoBehaviour
{
    public Canvas iCanvas;
    public void OnTriggerEnter(Collider thePlayer)
    {
        if(thePlayer.tag == "Player")
            iCanvas.enabled = true;
    }

    public void OnTriggerExit(Collider thePlayer)
    {
        if(thePlayer.tag == "Player")
            iCanvas.enabled = false;
    }
}
