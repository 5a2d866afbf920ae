using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game the way the host does, from the menu of a first launch, with
/// PlayerPrefs in a fresh file.
/// </summary>
public abstract class Play_Test
{
	protected readonly StringWriter Screen = new StringWriter();
	protected readonly Host_Driver Host;

	protected Play_Test()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "prefs_" + Guid.NewGuid().ToString("N") + ".txt"));
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		// Citizens flee after any shot until the process ends; a launch starts calm.
		Fist_To_Citizen.run = 0;
		Host = new Host_Driver(Screen);
		Host.Start();
	}

	protected void Do(params string[] lines)
	{
		foreach (string line in lines) {
			Host.Run(line);
		}
	}

	/// <summary>Play, the Loading bar, then PlayArea with the tutorial skipped when asked.</summary>
	protected void To_PlayArea(bool skipTutorial = true)
	{
		if (SceneManager.GetActiveScene().name == "Splash") {
			Do("tap Play");
		}
		for (int i = 0; i < 20 && SceneManager.GetActiveScene().name != "PlayArea"; i++) {
			Do("wait 0.5");
		}
		Assert.Equal("PlayArea", SceneManager.GetActiveScene().name);
		Do("wait 0.1");
		if (skipTutorial) {
			Do("wait 2", "tap Skip");
		}
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static string Text_Of(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	protected static bool Shown(string name)
	{
		GameObject go = GameObject.Find(name);
		return go != null && go.activeInHierarchy;
	}

	protected static int Money
	{
		get { return PlayerPrefs.GetInt("Money_Paisa"); }
	}
}
