using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Loading" scene: Loading's bar (0..1) and its percent text; Loading switches to PlayArea
/// when the count reaches 100.
/// </summary>
public static class Loading_Scene
{
	public static void Build()
	{
		GameObject root = new GameObject("Loading_Root");
		root.SetActive(false);
		Transform panel = Scene_Kit.Obj("Loading_Panel", Scene_Kit.Canvas_("Loading_Canvas", root.transform).transform).transform;
		Scene_Kit.Label("Loading_Title", panel, "Loading...");
		Loading load = root.AddComponent<Loading>();
		load.LevelSCR = Scene_Kit.Bar("Loading_Bar", panel, 0f, 1f, 0f);
		load.LevelText = Scene_Kit.Label("Loading_Text", panel, "0%");
		root.SetActive(true);
	}
}
