/*
 * Shows a timed progress bar while the PlayArea scene loads in the background, holding its
 * activation until the bar fills. Awake picks a per-step delay range from system memory, Start
 * begins the async load and the counting coroutine, and the coroutine advances the slider one
 * percent per random delay before releasing the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
   public Slider LevelSCR;
   public Text LevelText;
    AsyncOperation ASY;
    float COUNTER;
    int level;
    float CntMin_Val, CntMax_Val;

    void Awake()
    {
        // Less memory means slower steps: at 1000 MB each step waits 0.5 to 0.9 s, so 100 steps
        // take about 70 s; exactly 1500 MB lands here and exactly 2500 MB in the next branch.
        if(SystemInfo.systemMemorySize <=1500)
        {
            CntMin_Val = 0.5f;
            CntMax_Val = 0.9f;
        }
        else  if (SystemInfo.systemMemorySize >= 1500 && SystemInfo.systemMemorySize <= 2500)
        {
            CntMin_Val = 0.05f;
            CntMax_Val = 0.1f;
        }
        else  if (SystemInfo.systemMemorySize >= 2500)
        {
            CntMin_Val = 0.01f;
            CntMax_Val = 0.03f;
        }
    }
    void Start()
    {
        // WaitForSeconds runs on scaled time, so a leftover pause at timeScale 0 would stall the
        // counter.
        Time.timeScale = 1;
        level=PlayerPrefs.GetInt("Level");
        ASY = SceneManager.LoadSceneAsync("PlayArea");
       ASY.allowSceneActivation = false;
        StartCoroutine("StartCounter");
    }
    IEnumerator StartCounter()
    {
        while(true)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(CntMin_Val, CntMax_Val));
            COUNTER += 1;
            LevelSCR.value = COUNTER/100;
            if (COUNTER <= 99)
            {
                LevelText.text = COUNTER.ToString() + "%";
            }
            if (COUNTER >= 100)
            {
                StopCoroutine("StartCounter");
                ASY.allowSceneActivation = true;
            }
        }


    }
}
