/*
 * Adds a vignette to the scene through a quick global post-processing volume. Callers switch its
 * intensity between closed (0.5) and open (0).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class VignetteBehaviour : MonoBehaviour
{
    private PostProcessVolume m_Volume;
    private Vignette m_Vignette;

    static VignetteBehaviour instance;

    private void Awake()
    {
        
    }

    void Start ()
    {
        // The settings start enabled at zero intensity, so nothing shows until VignetteClosing
        // runs.
        m_Vignette = ScriptableObject.CreateInstance<Vignette>();
        m_Vignette.enabled.Override (true);
        m_Vignette.intensity.Override (0.0f);

        // Priority 100 puts this volume above lower-priority volumes.
        m_Volume = PostProcessManager.instance.QuickVolume (gameObject.layer, 100f, m_Vignette);
    }


    private void Update()
    {
                
    }

    public void VignetteClosing()
    {
        // Start must have run first, since m_Vignette is created there.
        m_Vignette.intensity.value = 0.5f;
    }

    public void VignetteOpening()
    {
        m_Vignette.intensity.value = 0f;
    }

    IEnumerator VignetteClosingRoutine()
    {
        m_Vignette.intensity.value = 1f;
        float timer = 0;
        while(timer < 1)
        {
            yield return new WaitForSeconds(0.1f);
        }


    }


    IEnumerator VignetteOpeningRoutine()
    {
        m_Vignette.intensity.value = 0f;
        float timer = 0;
        while (timer > 0)
        {
            yield return new WaitForSeconds(0.1f);
        }


    }

}
