/*
 * Grabs part of the screen into PNG bytes kept in a static array, so showphotos can read them.
 * Captures are limited by the static Count and cleared by Resetcapture. Mee exposes the instance
 * set in Start.
 */
using UnityEngine;
using System.Collections;

public class capture : MonoBehaviour
{

    private string Path1;

    public Texture2D[] tex = new Texture2D[10];
    static int Count = 0;
    public static byte[][] Photosarray = new byte[10][];
    public GUITexture[] Photo;
    public static capture Mee;
    private void Start()
    {
        Mee = this;

    }

    void Update()
    {

    }

    IEnumerator Capturedata1(bool Snap = false)
    {
        // Count is static and goes up with each capture, so two are kept until Resetcapture runs.
        if (Count < 2)
        {
            print("Count" + Count);
            tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width / 1.75f), Mathf.CeilToInt(Screen.height), TextureFormat.RGB24, false, false);

            // ReadPixels must run after the frame is drawn, so the grab waits for the end of the
            // frame.
            yield return new WaitForEndOfFrame();
            // Reads from x = Screen.width/4 (integer division), with width Screen.width/1.75 and
            // height Screen.height/1.05. On 1920x1080 that is x 480 and about 1097 by 1029 pixels,
            // read into a 1098 by 1080 texture.
            tex[Count].ReadPixels(new Rect(Screen.width / 4, 0,  Screen.width / 1.75f, Screen.height / 1.05f), 0, 0);

            tex[Count].Apply();
            Photosarray[Count] = tex[Count].EncodeToPNG();
            Count++;

        }
        Debug.Log("Capturedata1>>>>>>>>>>>>>>>>>>>>>>>");

    }


    public void CapaturePic()
    {
       
        Debug.Log("capture pic>>>>>>>>");
        
        StartCoroutine(Capturedata1(true));

    }

    public void Resetcapture()
    {
        // Clears all ten PNG slots and restarts Count at 0; the textures in tex stay.
        for (int i = 0; i < Photosarray.Length; i++)
        {

            Photosarray[i] = null;

        }

        Count = 0;
    }
}
