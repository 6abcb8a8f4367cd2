using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the info texts, the play and pause buttons, the info group animation, the scrollbars and
/// camera input.
/// </summary>
public class Info : MonoBehaviour {

	public GameObject[] Info_Arr;


	public GameObject info_BTN;
	
	public GameObject Play_BTN;
	public GameObject Pause_BTN;
	public GameObject info_play_pause_Group;

	public GameObject camera_Deactivate_Movement;

	public GameObject Scroll_Value_1;
	public GameObject Scroll_Value_2;
	
	// Use this for initialization
	void Start () {

		// Both scrollbars start at 1, the far end of their 0 to 1 range. scroll_value_FUN resets
		// them to the same value.
		Scroll_Value_1.GetComponent<Scrollbar>().value = 1;
		Scroll_Value_2.GetComponent<Scrollbar>().value = 1;

		//FIND ALL OBJECTS WITH THIS TAG
			Info_Arr = GameObject.FindGameObjectsWithTag("Info");
				//SET THE TEXT OBJECTS TO NOT ACTIVE
					for(int i=0; i <Info_Arr.Length;i++)
						{Info_Arr[i].SetActive(false);
						
						}

		// Find and FindGameObjectsWithTag only return active objects. The buttons are looked up
		// before Play_BTN is hidden, and info texts inactive at load never enter Info_Arr.
		info_BTN = GameObject.Find("Info_BTN");

		Play_BTN = GameObject.Find("Play_BTN");
		Play_BTN.SetActive(false);
		Pause_BTN = GameObject.Find("Pause_BTN");
		
		info_play_pause_Group = GameObject.Find("info_play_pause_Group");
		
			
	}//START
	
	// Update is called once per frame
	void Update () {
	
	}//UPDATE




//*********************************************************************************
//PUBLIC FUNCTIONS
//*********************************************************************************
	public void hide_TXT(){

				//SET THE TEXT OBJECTS TO NOT ACTIVE
					for(int i=0; i <Info_Arr.Length;i++)
							{Info_Arr[i].SetActive(false);
							}
	}

//*********************************************************************************
	public void show_Info_TXT(GameObject Info_TXT_GO){

		//FIRST HIDE ALL TXT BOXES...THEN THIS SCRIPT WILL TURN ON THE ONE YOU WANT TO SHOW
		hide_TXT();

		//THEN ACTIVATE WHEN CALLED
		Info_TXT_GO.SetActive(true);

	}//SHOW INFO


//*********************************************************************************
	public void open_Info(){
	
		// The Animator is only enabled here, so the group keeps its start pose until the first
		// open. close_Info leaves it enabled.
		info_play_pause_Group.GetComponent<Animator>().enabled = true;
	info_play_pause_Group.GetComponent<Animator>().SetBool("isHidden", true);
	}
	public void close_Info(){
		info_play_pause_Group.GetComponent<Animator>().SetBool("isHidden", false);

		
	}//CLOSE INFO

//*********************************************************************************

	public void camera_Deactivate_Movement_FUN(){
	// Disabling the component stops its Update. camera_activate_Movement_FUN turns it back on.
	camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = false;
	
	}

	public void camera_activate_Movement_FUN(){
	camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = true;
	
	}

	public void scroll_value_FUN(){
		
		Scroll_Value_1.GetComponent<Scrollbar>().value = 1;
		Scroll_Value_2.GetComponent<Scrollbar>().value = 1;
		
		
	}

//*********************************************************************************
//END
//*********************************************************************************
}//END
