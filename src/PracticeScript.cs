/*
 * Unity component holding Inspector-set values; its Start and Update do nothing.
 */
using UnityEngine;
public class PracticeScript : MonoBehaviour
{
    /// <summary>
    /// Public but hidden from the Inspector.
    /// </summary>
    [HideInInspector] public int myInt;
    public float[] val;
    public int int2;
    public bool hasInt = true;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
