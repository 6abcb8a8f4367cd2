using UnityEngine;

public class UIManger : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void quit ()
	{
		// Has no effect inside the editor; only quits a built player.
		Application.Quit(); // This close the game
	}

	public void Open_WebSite ()
	{
		Application.OpenURL ("http://www.bookpublisher.example/");
	}
}
