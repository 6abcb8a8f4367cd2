using UnityEngine;
using UnityEngine.UI;

public class LoadScene : MonoBehaviour {

    public GameObject loadingImg;

	// Use this for initialization
	void Start () 
    {
		// Loading_img must be active at load for Find to return it.
		loadingImg = GameObject.Find("Loading_img");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void loadCompressor ()
    {
        // The image is enabled before the load so it shows while the scene loads.
        loadingImg.GetComponent<Image>().enabled = true;
		// Scenes are loaded by name, so "Compressor" and "Main" must be in the build.
		Application.LoadLevel("Compressor");
	}

	public void loadMainScene ()
    {
		Application.LoadLevel("Main");
	}  
	
		

	
}
