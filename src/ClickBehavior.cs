/*
 * Plays this object's AudioSource on a click, but leaves it alone while it is already playing, so
 * repeated clicks do not restart it.
 */
using UnityEngine;

public class ClickBehavior : MonoBehaviour
{
    AudioSource source;


    private void Start()
    {
        source = GetComponent<AudioSource>();

    }


    public void PlaySound()
    {
        if (!source.isPlaying)
        {
            source.Play();
        }


    }
}
