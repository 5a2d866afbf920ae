/*
 * Plays a short cutscene. On enable it shows the video camera, hides the RCC canvas and walks this
 * object forward while the camera tracks it. After 3 seconds it shows the canvas again and
 * deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class M6_Video : MonoBehaviour
{

    public Animation MyAnim;
    public Camera VideoCam;

    void OnEnable()
    {
        VideoCam.gameObject.SetActive(true);
        Get_PlayerCar.Instance.RCC_Canvas.SetActive(false);
        MyAnim.CrossFade("Walk");
        StartCoroutine("AfterSec");
    }

    void Start()
    {
    }
    void FixedUpdate()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * 1f);
        VideoCam.transform.LookAt(transform);
    }
    IEnumerator AfterSec()
    {
        yield return new WaitForSeconds(3f);
        Get_PlayerCar.Instance.RCC_Canvas.SetActive(true);
        // Deactivating the GameObject also stops this coroutine and the FixedUpdate movement.
        gameObject.SetActive(false);
        StopCoroutine("AfterSec");
    }
}
