/*
 * Scales two sets of objects between two size states. In state 1, labels ease toward 1.0 and info
 * texts toward 0.001. In state 0, labels ease toward 2.0 and info texts toward 0.003. The state is
 * set by the public up/down methods or by trigger enter/exit with colliders tagged "Collider".
 * Update only reads the shared Scale_Label field, so whichever source wrote last decides the
 * target.
 */
using UnityEngine;

public class TriggerCode : MonoBehaviour {
	
	public GameObject[] Scale_Label_arr;
	public GameObject[] Scale_Info_TXT_arr;
	/// <summary>
	/// Defaults to 0, so at start both sets ease toward their larger sizes; any value other than 0
	/// or 1 freezes them.
	/// </summary>
	private int Scale_Label;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		
		if(Scale_Label == 1)
		{
			for (int i = 0; i < Scale_Label_arr.Length; i++)
			{
				// At 60 fps, t = 2 * deltaTime ≈ 0.033, so a label at 2.0 shrinks to about 1.967
				// in the first frame.
				Scale_Label_arr [i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Label_arr [i].transform.localScale.x, 1.0f, 2.0f * Time.deltaTime),
				                                                       Mathf.Lerp(Scale_Label_arr [i].transform.localScale.y, 1.0f, 2.0f * Time.deltaTime),
				                                                       Mathf.Lerp(Scale_Label_arr [i].transform.localScale.z, 1.0f, 2.0f * Time.deltaTime));
			}
			for (int i = 0; i < Scale_Info_TXT_arr.Length; i++)
			{
				// This set uses a faster rate (3 * deltaTime ≈ 0.05): a scale of 0.003 moves to
				// 0.0029 in the first frame.
				Scale_Info_TXT_arr [i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.x, 0.001f, 3.0f * Time.deltaTime),
				                                                          Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.y, 0.001f, 3.0f * Time.deltaTime),
				                                                          Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.z, 0.001f, 3.0f * Time.deltaTime));
			}
		}
		
		if(Scale_Label == 0)
		{
			for (int i = 0; i < Scale_Label_arr.Length; i++)
			{
				Scale_Label_arr [i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Label_arr [i].transform.localScale.x, 2.0f, 2.0f * Time.deltaTime),
				                                                       Mathf.Lerp(Scale_Label_arr [i].transform.localScale.y, 2.0f, 2.0f * Time.deltaTime),
				                                                       Mathf.Lerp(Scale_Label_arr [i].transform.localScale.z, 2.0f, 2.0f * Time.deltaTime));
			}
			for (int i = 0; i < Scale_Info_TXT_arr.Length; i++)
			{
				Scale_Info_TXT_arr [i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.x, 0.003f, 3.0f * Time.deltaTime),
				                                                          Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.y, 0.003f, 3.0f * Time.deltaTime),
				                                                          Mathf.Lerp(Scale_Info_TXT_arr [i].transform.localScale.z, 0.003f, 3.0f * Time.deltaTime));
			}
		}	
	}
	
	// Salivary Gland Trigger
	
	public void upLabel_Salivary_Glands_Line()
	{
		// Sets the same state that OnTriggerEnter sets, so a later collision or button call
		// overrides it.
		Scale_Label = 1;
	}
	
	public void downLabel_Salivary_Glands_Line()
	{
		Scale_Label = 0;
	}
	
	void OnTriggerEnter (Collider col)
	{
		// Only objects tagged "Collider" change the state; all other tags are ignored.
		switch (col.tag)
		{
		case "Collider":
        {
			Scale_Label = 1;
        }
        break;
		}
	}
	
	
	void OnTriggerExit (Collider col)
	{
		// Any one tagged collider leaving resets the state to 0, even if another tagged collider
		// is still inside the trigger.
		switch (col.tag)
		{
		case "Collider":
        {
			Scale_Label = 0;
        }
        break;
		}
	}
}
