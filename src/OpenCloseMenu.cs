using UnityEngine;

public class OpenCloseMenu : MonoBehaviour {

	public GameObject Menu;

	// Use this for initialization
	void Start () {
	
		// Menu must be active at load, or Find returns null.
		Menu = GameObject.Find("Menu");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

//***********************************************************************************************

	public void ToggleMenu(){

		// The open state is kept only in the Animator's isHidden flag, and each call writes its
		// inverse.
		bool hidden = Menu.GetComponent<Animator>().GetBool("isHidden");

	Menu.GetComponent<Animator>().SetBool("isHidden", !hidden);
	}

}
