/*
 * Stops each assigned audio source that is currently playing.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource[] sources;

    public void StopBadNoise()
    {

        for (int i = 0; i <= sources.Length; i++)
        {

            // The pass with i equal to Length does nothing.
            if (i != sources.Length)
            {

                if (sources[i].isPlaying)
                {

                    sources[i].Stop();
                }
            }

        }



    }



}
