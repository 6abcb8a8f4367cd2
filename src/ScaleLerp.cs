/*
 * Eases every object in PartName toward a uniform scale each frame, chosen by a two-state flag:
 * toward 1.0 after upLabel, toward 0.7 after downLabel. Each axis is lerped separately, so every
 * part approaches its target along an easing curve that slows down as it gets close.
 */
using UnityEngine;

public class ScaleLerp : MonoBehaviour {
	public GameObject[] PartName;
	/// <summary>
	/// Defaults to 0, so the parts ease toward 0.7 until upLabel is called; any value other than 0
	/// or 1 leaves them unchanged.
	/// </summary>
	private int scalePartName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(scalePartName == 1)
		{
			for (int i = 0; i < PartName.Length; i++)
			{
				// With t = 0.5 * deltaTime at 60 fps (t ≈ 0.0083), a scale of 0.7 moves to about
				// 0.7025 in one frame.
				PartName [i].transform.localScale = new Vector3(Mathf.Lerp(PartName [i].transform.localScale.x, 1.0f, 0.5f * Time.deltaTime),
				                                                Mathf.Lerp(PartName [i].transform.localScale.y, 1.0f, 0.5f * Time.deltaTime),
				                                                Mathf.Lerp(PartName [i].transform.localScale.z, 1.0f, 0.5f * Time.deltaTime));
			}
		}
		
		if(scalePartName == 0)
		{
			for (int i = 0; i < PartName.Length; i++)
			{
				PartName [i].transform.localScale = new Vector3(Mathf.Lerp(PartName [i].transform.localScale.x, 0.7f, 1.0f * Time.deltaTime),
				                                                Mathf.Lerp(PartName [i].transform.localScale.y, 0.7f, 1.0f * Time.deltaTime),
				                                                Mathf.Lerp(PartName [i].transform.localScale.z, 0.7f, 1.0f * Time.deltaTime));
			}
		}
	}
	
	public void upLabel()
	{
		scalePartName = 1;
	}
	
	public void downLabel()
	{
		scalePartName = 0;
	}
}
