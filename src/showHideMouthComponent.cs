/*
 * Shows and hides four mouth parts and their info texts: each _Show method activates the text and
 * its part, each _Hide method sets isHidden on both Animators instead of deactivating, and HideAll
 * deactivates the four parts at once but leaves the texts.
 */
using UnityEngine;

public class showHideMouthComponent : MonoBehaviour {

	public GameObject Incisors;
	public GameObject Molars;
	public GameObject Tongue;
	public GameObject Salivary_Glands;
	public GameObject Info_Mouth_TXT;
	public GameObject Info_Incisors_TXT;
	public GameObject Info_Molars_TXT;
	public GameObject Info_Tongue_TXT;
	public GameObject Info_Salivary_Glands_Mouth_TXT;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void HideAll(){
		Incisors.SetActive(false);
		Molars.SetActive(false);
		Tongue.SetActive(false);
		Salivary_Glands.SetActive(false);
	}

	public void Incisors_Hide(){
		// Hiding only sets the Animator's isHidden bool; neither object is deactivated here.
		Incisors.GetComponent<Animator>().SetBool("isHidden", true);
		Info_Incisors_TXT.GetComponent<Animator>().SetBool("isHidden", true);

	}

	public void Incisors_Show(){
		// Showing only activates the objects and leaves isHidden as the Hide methods set it.
		Info_Incisors_TXT.SetActive(true);
		Incisors.SetActive(true);
	
	}

	
	/// <summary>
	/// Molars, Tongue and Salivary_Glands follow the same Animator-hide, SetActive-show pairing as
	/// Incisors.
	/// </summary>
	public void Molars_Hide(){
		Molars.GetComponent<Animator>().SetBool("isHidden", true);
		Info_Molars_TXT.GetComponent<Animator>().SetBool("isHidden", true);


	}
	
	public void Molars_Show(){
		Info_Molars_TXT.SetActive(true);
		Molars.SetActive(true);
	
	}
	
	
	
	public void Tongue_Hide(){
		Tongue.GetComponent<Animator>().SetBool("isHidden", true);
		Info_Tongue_TXT.GetComponent<Animator>().SetBool("isHidden", true);


	}
	
	public void Tongue_Show(){
		Info_Tongue_TXT.SetActive(true);
		Tongue.SetActive(true);
	
	}
	
	
	
	public void Salivary_Glands_Hide(){
		Salivary_Glands.GetComponent<Animator>().SetBool("isHidden", true);
		Info_Salivary_Glands_Mouth_TXT.GetComponent<Animator>().SetBool("isHidden", true);


	}
	
	public void Salivary_Glands_Show(){
		Info_Salivary_Glands_Mouth_TXT.SetActive(true);
		Salivary_Glands.SetActive(true);
	
	}
	
	



}
