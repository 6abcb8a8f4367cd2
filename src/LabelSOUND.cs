using UnityEngine;


/// <summary>
/// Plays narrated labels, switches play and pause buttons, shows body parts and highlights, and
/// starts the body fade.
/// </summary>
public class LabelSOUND : MonoBehaviour {

	public GameObject[] labelSOUND;

	Fade bodyFade;


	//*******HIDE/SHOW COMPONENTS ******************
	public GameObject Model;

//1.	TRACHEA
	public GameObject Nose_Model;

//2.	TWO_LUNGS
	public GameObject Two_Lungs_Model;

//3.	HIGHLIGHT
//01	Right_Lung_Highlight
//02	Left_Lung_Highlight
//03	Bronchi_Highlight
//04	Bronchioles_Highlight
//05	BroncheiolesAndAlveolars_Highlight
//06	Trachea_Highlight
	public GameObject[] HighLight_ARR;

	public GameObject Trachea_Highlight;
	
	public GameObject Bronchi_HighLight;
	
	public GameObject Bronchioles_HighLight;

	public GameObject MasterScript;


	/// <summary>
	/// Index in labelSOUND of the current speaker, used by pause and resume.
	/// </summary>
	public int Label_Sound_Play;


	
	void Start () {
	//HIDE/SHOW OBJECTS
	Model = GameObject.Find("Respiratory System_Low_Final_R");

	// The body object must be active at load and carry Fade.
	bodyFade = GameObject.Find("Body_NoGenitals_Low").GetComponent<Fade>();
    

	label_all_False();


	// Must carry Info, whose Play_BTN and Pause_BTN are switched by every play or pause call here.
	MasterScript = GameObject.Find("MasterScript");

	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(Label_Sound_Play);
	
	}


//*********************************************************************************
//PUBLIC FUNCTIONS
//*********************************************************************************
	public void label_all_False(){

		//SET THE TEXT OBJECTS TO NOT ACTIVE
		for(int i=0; i <labelSOUND.Length;i++)
		{labelSOUND[i].SetActive(false);
		}
	}

//*********************************************************************************
	public void labelallFUN(int labelArrayNO){
				// While a sound plays, Pause is shown and Play hidden.
				MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
				MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

						//SET THE SOUND TO NOT ACTIVE
						for(int i=0; i <labelSOUND.Length;i++)
						{	
								//TURN OFF SPEAKER
								labelSOUND[i].SetActive(false);

								//TURN ON SPEAKER AND ALL COMPONENTS ON THE SPEAKER IE. AUDIO SOURCE AND SCRIPT
								//labelArrayNO IS THE INDEX NUMBER OF THE SPEAKER IN THE ARRAY.
								//--------------------------------
							
								labelSOUND[labelArrayNO].SetActive(true);						
								
								// Repeated each pass with the same effect: the body starts fading
								// out.
								bodyFade.gotoAlpha1();
					
								
						}

						// An index outside labelSOUND throws inside the loop before this is
						// reached. With an empty array the loop never runs and the index is stored
						// unchecked.
						Label_Sound_Play = labelArrayNO;

	}//END LABEL ALL
//*********************************************************************************
	public void Label_Sound_Pause_FUN(){

		MasterScript.GetComponent<Info>().Play_BTN.SetActive(true);
		MasterScript.GetComponent<Info>().Pause_BTN.SetActive(false);

		//PAUSE THE CURRENT SOUND
		for(int i=0; i <labelSOUND.Length;i++)
		{


			// Every pass pauses the same current speaker; the loop only repeats the call.
			labelSOUND[Label_Sound_Play].GetComponent<AudioSource>().Pause();
		}
		
	}
//*********************************************************************************
	public void Label_Sound_Play_FUN(){

		MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
		MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);


					//RESUME THE CURRENT SOUND
						for(int j=0; j <labelSOUND.Length;j++)
						{
							labelSOUND[Label_Sound_Play].GetComponent<AudioSource>().UnPause();
						}
					
	}
//*********************************************************************************
	public void label_Structure(){


				MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
				MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

				// The structure overview always narrates speaker 0.
				Label_Sound_Play = 0;
					// Each pass stops speaker i, then restarts speaker 0 from the beginning. The
					// end state is all speakers active, the others stopped and 0 playing.
					for(int i=0; i <labelSOUND.Length;i++)
						{	
						//TURN ON SPEAKER AND ALL COMPONENTS ON THE SPEAKER IE. AUDIO SOURCE AND SCRIPT
						labelSOUND[i].SetActive(true);
						//STOP SOUND
						labelSOUND[i].GetComponent<AudioSource>().Stop();

						//GET THE SOUND COMPONENT
						labelSOUND[0].GetComponent<AudioSource>().Play();


						bodyFade.gotoAlpha1();
					
						}

	}


	//****************************************************************************************
//*********************************************************************************
	public void Trachea_Hide(){

		// The Trachea methods toggle Nose_Model.
		Nose_Model.SetActive(false);
	}
	public void Trachea_Show(){
		
		Nose_Model.SetActive(true);
	}

//*********************************************************************************
	public void Two_Lungs_Hide(){

		Two_Lungs_Model.SetActive(false);
	}

	public void Two_Lungs_Show(){
		Two_Lungs_Model.SetActive(true);
		}

//*********************************************************************************
	public void HighLight_FUN(int HighLight_ArrayNO){
		//01	Right_Lung_Highlight
		//02	Left_Lung_Highlight
		//03	Bronchi_Highlight
		//04	Bronchioles_Highlight
		//05	BroncheiolesAndAlveolars_Highlight
		//06	Trachea_Highlight
		for(int i=0; i <HighLight_ARR.Length;i++)
				{
						HighLight_ARR[i].SetActive(false);
						// Re-enabled after every pass, so only the chosen highlight stays active.
						// Indexes are zero-based.
						HighLight_ARR[HighLight_ArrayNO].SetActive(true);
				}
		
	}
//*********************************************************************************
//END
//*********************************************************************************
}//END
