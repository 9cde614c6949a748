/*
 * Attaches one public, Inspector-editable integer, Worth, to a GameObject.
 */
using UnityEngine;

public class ModelSpecs : MonoBehaviour
{
    public int Worth;
}
