/*
 * Plays a yay or whoosh clip through this object's AudioSource, but only when the source reports
 * that it is not playing.
 */
using UnityEngine;

public class YayPants : MonoBehaviour
{
    AudioSource source;

    public AudioClip yay;
    public AudioClip whoosh;


    private void Start()
    {
        source = GetComponent<AudioSource>();

    }

    public void Whoosh()
    {
        if(!source.isPlaying)
        source.PlayOneShot(whoosh);
    }

    public void Yay()
    {
        if (!source.isPlaying)
            source.PlayOneShot(yay);
    }

}
