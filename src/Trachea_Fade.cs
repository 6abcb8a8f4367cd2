/*
 * Fades this renderer's alpha toward 0 or 1 each frame, using the selector flag set by gotoAlpha1
 * and gotoAlpha0. Fading out swaps in grabber0 every frame. Fading in swaps in grabber1 once alpha
 * reaches 0.5. Each frame carries the alpha over to the new material.
 */
using UnityEngine;

public class Trachea_Fade : MonoBehaviour {
	public Material grabber1;
	public Material grabber0;
	
	/// <summary>
	/// Public, so the Inspector value picks the starting mode; every value other than 1 fades in.
	/// </summary>
	public int selector = 0;
	/// <summary>
	/// At 60 fps, t = 2 * deltaTime ≈ 0.033, so alpha 1.0 falls to about 0.967 in the first frame.
	/// </summary>
	private float fadeLerpConstant = 2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (selector == 1)
		{
			// The alpha is read before the swap, so the fade continues from the previous
			// material's alpha rather than grabber0's own.
			float valueAlpha = Mathf.Lerp (GetComponent<Renderer>().material.color.a, 0.0f, Time.deltaTime * fadeLerpConstant);
			Destroy(GetComponent<Renderer>().material);
			GetComponent<Renderer>().material = grabber0;
			
			GetComponent<Renderer>().material.color = new Color (GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, valueAlpha);
		}
		else {
			
			float valueAlpha = Mathf.Lerp (GetComponent<Renderer>().material.color.a, 1.0f, Time.deltaTime * fadeLerpConstant);
			GetComponent<Renderer>().material.color = new Color (GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, valueAlpha);
			
			// From this point on, every frame at or above 0.5 alpha replaces the material with
			// grabber1.
			if (GetComponent<Renderer>().material.color.a >= 0.5f)
			{
				Destroy(GetComponent<Renderer>().material);
				GetComponent<Renderer>().material = grabber1;	
			}
			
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
