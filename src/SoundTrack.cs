using UnityEngine;

public class SoundTrack : MonoBehaviour
{
    static SoundTrack instance;

    private void Awake()
    {
        
        // The first instance survives scene loads so music carries on; later duplicates destroy
        // their object.
        if (null == instance)
        {
            DontDestroyOnLoad(this);
            instance = this;
        }

        else
            Destroy(gameObject);
    }


    private void Update()
    {
        
    }
}
