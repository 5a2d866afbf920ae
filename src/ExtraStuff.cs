/*
 * Public methods meant for UI button events, each opening one fixed external web page through
 * Application.OpenURL; Start and Update are empty and do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using ControlFreak2;
using UnityEngine.Networking;

public class ExtraStuff : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	public void PrivacyPolicy()
	{
		Application.OpenURL ("http://games.example/Privacy_policy.php");
	}
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");
	}

}
