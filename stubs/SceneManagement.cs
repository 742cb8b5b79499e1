// Stand-in for Unity's scene manager, not the real one.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static int sceneCountInBuildSettings => Player.scenes.Length;
    public static Scene GetActiveScene() => new(Player.scene);

    // At the end of the frame.
    public static void LoadScene(int sceneBuildIndex) => Player.next = sceneBuildIndex;
}
