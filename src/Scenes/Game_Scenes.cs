using UnityEngine.SceneManagement;

/// <summary>
/// Registers the builders of the game's three scenes under the names that NextScene and Loading
/// load.
/// </summary>
public static class Game_Scenes
{
	public static void Register()
	{
		SceneManager.RegisterScene("Splash", Splash_Scene.Build);
		SceneManager.RegisterScene("Loading", Loading_Scene.Build);
		SceneManager.RegisterScene("PlayArea", PlayArea_Scene.Build);
	}
}
