using UnityEngine;

/// <summary>The build settings: scene 0 the sponsor, scene 1 the game.</summary>
public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene(0, () => {
			new GameObject("Sponsor").AddComponent<Sponsor>();
			new GameObject("DontDestroyOnLoadLorravel").AddComponent<DontDestroyOnLoadLorravel>();
		});
		Host.RegisterScene(1, GameScene.BuildGame);
	}
}
