using UnityEngine;

public class SoundTrack : MonoBehaviour
{
    static SoundTrack instance;

    private void Awake()
    {
        
        // The first instance survives scene loads so music carries on; later duplicates remove
        // this component.
        if (null == instance)
        {
            DontDestroyOnLoad(this);
            instance = this;
        }

        else
            Destroy(this);
    }


    private void Update()
    {
        
    }
}
