/*
 * Shows the enter-boat button while a Player-tagged collider is inside this trigger. ENtrBoatBTN
 * then switches to the boat player: it hides the on-foot player, controls, button and standing
 * boat, and shows arrowbtn.
 */
using UnityEngine;

public class ENterABoat : MonoBehaviour
{
    public GameObject boatPlyer;
    public GameObject plyr;
    public GameObject controlsoff;
    public GameObject boatEnterButton;
    public GameObject btnoff;
    public GameObject boat;
    public GameObject arrowbtn;
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Player")
        {
            boatEnterButton.SetActive(true);
        }
    }
    void OnTriggerExit(Collider obj)
    {
        // Any collider leaving hides the button, not only the player.
        boatEnterButton.SetActive(false);
    }

    public void ENtrBoatBTN()
    {
        boatPlyer.SetActive(true);
        plyr.SetActive(false);
        controlsoff.SetActive(false);
        btnoff.SetActive(false);
        boat.SetActive(false);
        arrowbtn.SetActive(true);
    }
}
