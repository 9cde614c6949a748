/*
 * Clears the level with CallLevelClear(3) when a Body-tagged collider enters while no rings
 * remain.
 */
using UnityEngine;

public class BoatScript : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Body" && GameplayControl.rings == 0)
        {
            // Searches from the root so that a Body collider on any child part still finds the
            // plane's script.
            AirplaneControl theScript = other.transform.root.GetComponent<AirplaneControl>();
            if (theScript)
            {
                theScript.CallLevelClear(3);
            }
        }
    }

}
