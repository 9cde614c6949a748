/*
 * When a Body-tagged collider enters, takes one ring off GameplayControl.rings without going below
 * zero. It then plays ringSound, removes the mesh at once and destroys the object two seconds
 * later.
 */
using UnityEngine;

public class RingScript : MonoBehaviour {
    AudioSource myAudio;
    MeshRenderer mesh;
    public AudioClip ringSound;

    void Awake()
    {
        myAudio = GetComponent<AudioSource>();
        mesh = GetComponent<MeshRenderer>();
    }
	void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Body")
        {
            GameplayControl.rings--;
            if (GameplayControl.rings < 0)
            {
                GameplayControl.rings = 0;
            }
            myAudio.PlayOneShot(ringSound);
            Destroy(mesh);
            Destroy(gameObject, 2);
            // Removing this component stops further trigger entries during those two seconds from
            // counting the same ring again.
            Destroy(this);
        }
    }
}
