using UnityEngine;

public class Help : MonoBehaviour {

	public GameObject Help_Window;

	// Use this for initialization
	void Start () {
	
		// Find only sees active objects, so Help_Window must be active at load. It is hidden right
		// after.
		Help_Window = GameObject.Find("Help_Window");
		Help_Window.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

//*********************************************************************************************************

	public void HelpFUN(){

		// Flips the window between shown and hidden.
		if(Help_Window.activeSelf)
		{
			Help_Window.SetActive(false);
		}
		else
		{
			Help_Window.SetActive(true);
		}

	}




}
