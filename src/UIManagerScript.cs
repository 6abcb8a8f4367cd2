using UnityEngine;
using UnityEngine.UI;
//!! notice:
//!! include -  using UnityEngine.UI;

public class UIManagerScript : MonoBehaviour
{
	public Animator startButton;
	public Animator settingsButton;
	public Animator dialog;
	public Animator contentPanel;
	public Animator gearImage;
	
	public Animator contentPanel_2;
	public Animator gear;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void Goto_MR_Scene()
	{
		// The scene name must match a scene added to the build settings, or loading fails.
		Application.LoadLevel ("MR_Scene");	
	}
	
	public void Goto_MenuScene()
	{
		Application.LoadLevel ("MenuScene");	
	}
	
	/// <summary>
	/// Enabling the animator before setting the flag lets the dialog animate even when it starts
	/// disabled.
	/// </summary>
	public void OpenSettings ()
	{
		startButton.SetBool("isHidden", true);
		settingsButton.SetBool("isHidden", true);
		dialog.enabled = true;
		dialog.SetBool("isHidden", false);
	}
	
	public void CloseSettings ()
	{
		startButton.SetBool("isHidden", false);
		settingsButton.SetBool("isHidden", false);
		dialog.enabled = true;
		dialog.SetBool("isHidden", true);
	}
	
	/// <summary>
	/// Both animators take the content panel's previous state, so the gear stays in step with the
	/// panel even if its own flag differs.
	/// </summary>
	public void ToggleMenu ()
	{
		bool alreadyHidden = contentPanel.GetBool("isHidden");
		contentPanel.enabled = true; //<< By default it's disabled so we enable the panel
		contentPanel.SetBool("isHidden", !alreadyHidden); // If hidden become visible, if visible become hidden
		gearImage.enabled = true; //<< By default it's disabled so we enable the panel
		gearImage.SetBool("isHidden", !alreadyHidden); // If hidden become visible, if visible become hidden
	}


	/// <summary>
	/// Uses the "mr_para" parameter; contentPanel_2 and gear need an Animator bool with that exact
	/// name.
	/// </summary>
	public void openConetntPanel_2 ()
	{
		bool alreadyHidden = contentPanel_2.GetBool("mr_para");
		contentPanel_2.enabled = true; //<< By default it's disabled so we enable the panel
		contentPanel_2.SetBool("mr_para", !alreadyHidden); // If hidden become visible, if visible become hidden
		gear.enabled = true; //<< By default it's disabled so we enable the panel
		gear.SetBool("mr_para", !alreadyHidden); // If hidden become visible, if visible become hidden
	}
}
