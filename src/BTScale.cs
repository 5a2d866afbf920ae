/*
 * Resizes this RectTransform every frame to its base size times the smaller of the parent's
 * width/1032 and height/600 ratios, which keeps its aspect ratio.
 */
using UnityEngine;


public class BTScale : MonoBehaviour {

    public RectTransform parentsize;
    public float realwidth;
    public float realheight;

    void Update()

    {

        float widthratio = parentsize.rect.width / 1032;

        float heightratio = parentsize.rect.height / 600;

        float scale = 0;



        // For example, a 2064×900 parent gives ratios 2 and 1.5, so the scale is 1.5.
        if (widthratio < heightratio)

        {

            scale = widthratio;

        }

        else

        {

            scale = heightratio;

        }

        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth * scale, realheight * scale);



    }
}
