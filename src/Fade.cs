/*
 * Fades the renderer toward transparent while selector is 1, putting grabber0 on and setting its
 * alpha each frame; gotoAlpha1 starts it, gotoAlpha0 stops it.
 */
using UnityEngine;
using System.Timers;

public class Fade : MonoBehaviour {

    public Material grabber1, grabber0;
    public int selector=0;

    private float fadeLerpConstant = 2;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

       

        if(selector==1)
        {
            // Each frame moves alpha part way to 0: alpha 1 with a 0.02 s frame gives t 0.04 and
            // 0.96.
            float alphaValue = Mathf.Lerp(GetComponent<Renderer>().material.color.a, 0 , Time.deltaTime * fadeLerpConstant);
            Destroy(GetComponent<Renderer>().material);
            GetComponent<Renderer>().material = grabber0;
            GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, alphaValue);
        }
       

	}

    public void gotoAlpha1()
    {
        selector = 1;
    }
    public void gotoAlpha0()
    {
        selector = 0;
    }
}
