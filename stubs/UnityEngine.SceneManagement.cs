// A plain stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public struct Scene {
	public int buildIndex;
}

public static class SceneManager {
	public static List<Action> scenes;
	static Scene active;

	public static Scene GetActiveScene() => active;

	public static void LoadScene(int sceneBuildIndex)
	{
		GameObject.scene.RemoveAll(gameObject => !gameObject.kept);
		active.buildIndex = sceneBuildIndex;
		// Runs at once, unlike Unity, which finishes loading in the next frame.
		scenes[sceneBuildIndex]();
	}
}
