/*
 * Types out story text one character at a time as a coroutine, then hands the text to the
 * localization component as a term. It also reveals the continue button and advances the chat
 * counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Write_Auto : MonoBehaviour
{
    public Text txt;
    string story;
    private void Awake()
    {
        // A second instance destroys itself, so only the first one to wake becomes the shared
        // instance.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
    }

    public static Write_Auto instance = null;

    public static Write_Auto Instance
    {
        get { return instance; }
    }

    public GameObject Show_ContBtn;
    public I2.Loc.Localize ChngeLngug;

    public IEnumerator PlayText(string story)
    {


        txt.text = string.Empty;

        // Letter-by-letter typing happens only when the saved language is 0; at 0.05 seconds a
        // character, a 40-character story takes 2 seconds. Any other value skips the typing.
        if (PlayerPrefs.GetInt("LanguageSelected") == 0)
        {
            foreach (char c in story)
            {
                txt.text += c;
                yield return new WaitForSeconds(0.05f);
            }
        }

        ChngeLngug.SetTerm(story);
        Show_ContBtn.SetActive(true);
        // The counter goes up only once the text has been set, so the chat sequence moves on after
        // each line finishes.
        Missions_Chats.WriteNxt++;
        StopCoroutine("PlayText");
    }
}
