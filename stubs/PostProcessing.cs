// Stand-in for Unity's post-processing stack, not the real one: it keeps and prints the values.
namespace UnityEngine.Rendering.PostProcessing;

public class ParameterOverride<T>(string name)
{
    T current;

    public T value
    {
        get => current;
        set => Debug.Log("vignette " + name + " = " + (current = value));
    }

    /// <summary>
    /// Sets only the value here; the package's Override also sets overrideState to true.
    /// </summary>
    public void Override(T x) => value = x;
}

public class Vignette : ScriptableObject
{
    public ParameterOverride<bool> enabled = new("enabled");
    public ParameterOverride<float> intensity = new("intensity");
}

public class PostProcessVolume : Component
{
    public float priority;
    public ScriptableObject[] settings;
}

public class PostProcessManager
{
    public static PostProcessManager instance = new();

    public PostProcessVolume QuickVolume(int layer, float priority, params ScriptableObject[] settings)
    {
        PostProcessVolume volume = new GameObject("Quick Volume") { layer = layer }.AddComponent<PostProcessVolume>();
        (volume.priority, volume.settings) = (priority, settings);
        return volume;
    }
}
