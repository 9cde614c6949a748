using UnityEngine;

/// <summary>
/// Holds the level's count of rings still to pass; RingScript counts it down and BoatScript ends
/// the level only when it is 0.
/// </summary>
public class GameplayControl : MonoBehaviour
{
    public static int rings;

    void Start()
    {
        rings = FindObjectsOfType<RingScript>().Length;
    }
}
