/*
 * Checks the scripts end to end through Program. Each test gets a freshly loaded scene, drives it
 * with the same text commands Main accepts, and reads state back through small lookup helpers.
 * Command errors are printed, not thrown, so failures show only through the assertions. Camera
 * tests compare positions with Orbit, which mirrors how CameraMovement places the camera around a
 * target at the origin, and label tests use Faces to check where a rotation's forward axis points.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests of the scripts, run as the example joins them: its scene, Start, typed commands
/// and frames.
/// </summary>
public class ScriptTests {

	/// <summary>
	/// Chooses Two_Lungs_Model, at the origin, as target; the fifteen numbers appended are rotation
	/// Y min and max, rotation X min and max, move box X, Y and Z min and max, zoom min and max,
	/// zOffset, then the Y and X start angles.
	/// </summary>
	const string Select = "MasterScript ObjectsMediator selectCurrentTarget Two_Lungs_Model ";

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts from a rebuilt scene with
	/// Start already run.
	/// </summary>
	public ScriptTests () {
		Program.Load();
	}

	static void Run (params string[] lines) {
		foreach(string line in lines)
		{
			Program.Run(line);
		}
	}

	static GameObject O (string name) { return Program.Named(name); }
	static bool Active (string name) { return O(name).activeSelf; }
	static Animator Animator (string name) { return O(name).GetComponent<Animator>(); }
	/// <summary>
	/// GetBool is false for a flag never set, so an untouched Animator reads as shown.
	/// </summary>
	static bool Hidden (string name) { return Animator(name).GetBool("isHidden"); }
	/// <summary>
	/// Reads sharedMaterial, not material, whose getter would make a copy and change
	/// Material.alive.
	/// </summary>
	static Material Material (string name) { return O(name).GetComponent<Renderer>().sharedMaterial; }
	static float Scale (string name) { return O(name).transform.localScale.x; }
	static LabelSOUND Label { get { return O("MasterScript").GetComponent<LabelSOUND>(); } }
	static AudioSource Audio (int n) { return Label.labelSOUND[n].GetComponent<AudioSource>(); }
	static Vector3 Camera { get { return O("FixedCamera").transform.position; } }

	static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	static void Faces (Transform from, Vector3 to) {
		Vector3 d = to - from.position;
		float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		// The rotated forward axis (0, 0, 1) must equal the unit vector toward the point, to three
		// decimals.
		Near(new Vector3(d.x / length, d.y / length, d.z / length), from.rotation * new Vector3(0, 0, 1));
	}

	/// <summary>Where the camera stands around the origin, turned x degrees about X and y about Y.</summary>
	static Vector3 Orbit (double x, double y, double distance) {
		// Worked case: Orbit(0, 15, 6) is (-6 sin 15°, 0, -6 cos 15°), about (-1.553, 0, -5.796);
		// Orbit(0, 0, d) is (0, 0, -d).
		x *= Math.PI / 180;
		y *= Math.PI / 180;
		return new Vector3((float)(-distance * Math.Cos(x) * Math.Sin(y)), (float)(distance * Math.Sin(x)),
		                   (float)(-distance * Math.Cos(x) * Math.Cos(y)));
	}

	[Fact]
	public void LoadHidesWindowTextsPlayAndSpeakers () {
		// Load leaves every object active and each Scrollbar at 0, so each state checked here
		// comes from the scripts' Start.
		Assert.False(Active("Help_Window"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Info"));
		Assert.False(Active("Play_BTN"));
		Assert.True(Active("Pause_BTN"));
		Assert.All(Label.labelSOUND, speaker => Assert.False(speaker.activeSelf));
		Assert.Equal(1, O("Scrollbar_1").GetComponent<Scrollbar>().value);
		Assert.Equal(1, O("Scrollbar_2").GetComponent<Scrollbar>().value);
	}

	[Fact]
	public void HelpWindowTogglesOnEachCall () {
		Run("MasterScript Help HelpFUN");
		Assert.True(Active("Help_Window"));
		Run("MasterScript Help HelpFUN");
		Assert.False(Active("Help_Window"));
	}

	[Fact]
	public void InfoTextShowsOneAndHidesAll () {
		Run("MasterScript Info show_Info_TXT Info_Lungs_TXT", "MasterScript Info show_Info_TXT Info_Trachea_TXT");
		Assert.True(Active("Info_Trachea_TXT"));
		Assert.False(Active("Info_Lungs_TXT"));
		Assert.False(Active("Info_Bronchi_TXT"));
		Run("MasterScript Info hide_TXT");
		Assert.False(Active("Info_Trachea_TXT"));
	}

	[Fact]
	public void InfoGroupOpensAndCloses () {
		// The group's Animator starts disabled, so open_Info must enable it.
		Run("MasterScript Info open_Info");
		Assert.True(Animator("info_play_pause_Group").enabled);
		Assert.True(Hidden("info_play_pause_Group"));
		Run("MasterScript Info close_Info");
		Assert.False(Hidden("info_play_pause_Group"));
	}

	[Fact]
	public void CameraInputSwitchesOffAndOn () {
		// Bounds wide enough not to clamp, zoom 6 and both start angles 0 put the camera at (0, 0,
		// -6).
		Run(Select + "-90 90 -80 80 -50 50 -50 50 -50 50 2 12 6 0 0", "MasterScript Info camera_Deactivate_Movement_FUN");
		Vector3 before = Camera;
		Run("drag 3 0");
		Near(before, Camera);
		Run("MasterScript Info camera_activate_Movement_FUN", "drag 3 0");
		Near(Orbit(0, 15, 6), Camera);
	}

	[Fact]
	public void ScrollbarsGoBackToOne () {
		O("Scrollbar_1").GetComponent<Scrollbar>().value = 0.25f;
		O("Scrollbar_2").GetComponent<Scrollbar>().value = 0;
		Run("MasterScript Info scroll_value_FUN");
		Assert.Equal(1, O("Scrollbar_1").GetComponent<Scrollbar>().value);
		Assert.Equal(1, O("Scrollbar_2").GetComponent<Scrollbar>().value);
	}

	[Fact]
	public void NarrationPlaysOneSpeakerAndFadesTheBody () {
		// Speaker 2 is chosen first so that choosing speaker 1 must switch it off.
		Run("MasterScript LabelSOUND labelallFUN 2", "MasterScript LabelSOUND labelallFUN 1");
		Assert.Equal(new[] { false, true, false }, Label.labelSOUND.Select(s => s.activeSelf));
		Assert.True(Audio(1).isPlaying);
		Assert.True(Active("Pause_BTN"));
		Assert.False(Active("Play_BTN"));
		Assert.Equal(1, Label.Label_Sound_Play);
		Run("update 10");
		Assert.Equal("grabber0", Material("Body_NoGenitals_Low").name);
		Assert.InRange(Material("Body_NoGenitals_Low").color.a, 0.6f, 0.8f);

		// An index outside the speakers fails before it is kept.
		Run("MasterScript LabelSOUND labelallFUN 3");
		Assert.Equal(1, Label.Label_Sound_Play);
	}

	[Fact]
	public void NarrationPausesAndResumes () {
		Run("MasterScript LabelSOUND labelallFUN 2", "MasterScript LabelSOUND Label_Sound_Pause_FUN");
		Assert.True(Audio(2).isPaused);
		Assert.True(Active("Play_BTN"));
		Assert.False(Active("Pause_BTN"));
		Run("MasterScript LabelSOUND Label_Sound_Play_FUN");
		Assert.True(Audio(2).isPlaying);
		Assert.False(Active("Play_BTN"));
		Assert.True(Active("Pause_BTN"));
	}

	[Fact]
	public void StructureOverviewPlaysSpeakerZero () {
		Run("MasterScript LabelSOUND labelallFUN 2", "MasterScript LabelSOUND label_Structure");
		// Activating an object plays its AudioSource, so speakers 1 and 2 being active yet silent
		// is a real check, not a default.
		Assert.All(Label.labelSOUND, speaker => Assert.True(speaker.activeSelf));
		Assert.Equal(new[] { true, false, false }, Enumerable.Range(0, 3).Select(n => Audio(n).isPlaying));
		Assert.Equal(0, Label.Label_Sound_Play);
		Assert.True(Active("Pause_BTN"));
		Run("update 10");
		Assert.True(Material("Body_NoGenitals_Low").color.a < 0.8f);
	}

	[Fact]
	public void ModelsHideAndShow () {
		Run("MasterScript LabelSOUND Trachea_Hide", "MasterScript LabelSOUND Two_Lungs_Hide");
		Assert.False(Active("Nose_Model"));
		Assert.False(Active("Two_Lungs_Model"));
		Run("MasterScript LabelSOUND Trachea_Show", "MasterScript LabelSOUND Two_Lungs_Show");
		Assert.True(Active("Nose_Model"));
		Assert.True(Active("Two_Lungs_Model"));
	}

	[Fact]
	public void HighlightLeavesOnlyTheChosenOne () {
		Run("MasterScript LabelSOUND HighLight_FUN 1");
		Assert.Equal(new[] { false, true, false }, Label.HighLight_ARR.Select(h => h.activeSelf));
	}

	[Fact]
	public void BodyFadeFallsAndStops () {
		Run("Body_NoGenitals_Low Fade gotoAlpha1", "update 1");
		// Counted after the first frame, so a copy made as the fade begins is allowed; the next
		// nine frames must make none.
		int materials = UnityEngine.Material.alive.Count;
		Run("update 9");
		Assert.Equal(materials, UnityEngine.Material.alive.Count);
		float alpha = Material("Body_NoGenitals_Low").color.a;
		Assert.Equal("grabber0", Material("Body_NoGenitals_Low").name);
		Assert.InRange(alpha, 0.6f, 0.8f);
		// Asking for the other target afterwards leaves the body's alpha where it stopped.
		Run("Body_NoGenitals_Low Fade gotoAlpha0", "update 10");
		Assert.Equal(alpha, Material("Body_NoGenitals_Low").color.a);
	}

	[Fact]
	public void TracheaFadesOutAndBackOnGrabber1 () {
		Run("Nose_Model Trachea_Fade gotoAlpha1", "update 1");
		int materials = UnityEngine.Material.alive.Count;
		// 120 frames is two seconds at the 1/60 step.
		Run("update 119");
		Assert.Equal("grabber0", Material("Nose_Model").name);
		Assert.True(Material("Nose_Model").color.a < 0.05f);

		// Fading in stays on grabber0 until alpha reaches 0.5.
		Run("Nose_Model Trachea_Fade gotoAlpha0", "update 10");
		Assert.Equal("grabber0", Material("Nose_Model").name);
		Assert.InRange(Material("Nose_Model").color.a, 0.2f, 0.5f);
		Run("update 20");
		Assert.Equal("grabber1", Material("Nose_Model").name);
		Assert.True(Material("Nose_Model").color.a > 0.5f);
		// Each swap destroys the copy it leaves behind.
		Assert.True(UnityEngine.Material.alive.Count <= materials);
	}

	[Fact]
	public void ScenesAreLoadedByName () {
		Run("MasterScript LoadScene loadCompressor");
		// Loading_img starts with its Image disabled, so the enable comes from loadCompressor.
		Assert.True(O("Loading_img").GetComponent<Image>().enabled);
		Assert.Equal("Compressor", Application.loadedLevelName);
		Run("MasterScript LoadScene loadMainScene");
		Assert.Equal("Main", Application.loadedLevelName);
		Run("MasterScript UIManagerScript Goto_MR_Scene");
		Assert.Equal("MR_Scene", Application.loadedLevelName);
		Run("MasterScript UIManagerScript Goto_MenuScene");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void CameraGoesToThePartWithItsLimits () {
		Run(Select + "-40 40 -10 30 -51 52 -53 54 -55 56 2 12 6 20 10");
		CameraMovement camera = O("FixedCamera").GetComponent<CameraMovement>();
		// Seventeen fields come from fifteen numbers because the zoom min and max are also copied
		// to zMinLimitTemp and zMaxLimitTemp; start angles X 10 and Y 20 give Orbit(10, 20, 6).
		Assert.Equal(new float[] { -40, 40, -10, 30, -51, 52, -53, 54, -55, 56, 2, 12, 2, 12, 6, 20, 10 },
		             new[] { camera.rotationBoundMinY, camera.rotationBoundMaxY, camera.rotationBoundMinX, camera.rotationBoundMaxX,
		                     camera.moveBoundMinX, camera.moveBoundMaxX, camera.moveBoundMinY, camera.moveBoundMaxY,
		                     camera.moveBoundMinZ, camera.moveBoundMaxZ, camera.zMinLimit, camera.zMaxLimit,
		                     camera.zMinLimitTemp, camera.zMaxLimitTemp, camera.zOffset, camera.offsetRotataionY,
		                     camera.offsetRotataionX });
		Near(Orbit(10, 20, 6), Camera);
		Faces(O("FixedCamera").transform, new Vector3(0, 0, 0));
	}

	[Fact]
	public void CameraKeepsRotationZoomAndMoveBounds () {
		// With no target chosen, Update returns at once, so the camera stays at (0, 0, -10).
		Run("drag 5 5");
		Near(new Vector3(0, 0, -10), Camera);

		// Starting from X 10 and Y 20, the drag adds 100 × 5 = 500 to Y, clamped to 40.
		Run(Select + "-40 40 -10 30 -50 50 -50 50 -50 50 2 12 6 20 10", "drag 100 0");
		Near(Orbit(10, 40, 6), Camera);
		// Y falls by 500 to the bound -40 while X rises by 500 to the bound 30.
		Run("drag -100 -100");
		Near(Orbit(30, -40, 6), Camera);
		Run("drag 0 100");
		Near(Orbit(-10, -40, 6), Camera);
		// Distance 6 − 10 × 5 = −44 clamps to the zoom minimum 2; scrolling −10 next gives 52,
		// clamped to 12.
		Run("scroll 10");
		Near(Orbit(-10, -40, 2), Camera);
		Run("scroll -10");
		Near(Orbit(-10, -40, 12), Camera);

		// gotoTarget places the camera at (0, 0, -6) without the move box; the next frame's Update
		// clamps z to -3.
		Run(Select + "-40 40 -10 30 -1 1 -2 2 -3 3 2 12 6 0 0", "update");
		Near(new Vector3(0, 0, -3), Camera);
		// Angle Y 40 at distance 6 gives about (-3.857, 0, -4.596), which the box clamps to (-1,
		// 0, -3); LookAt runs after clamping, so the camera still faces the target.
		Run("drag 100 0");
		Near(new Vector3(-1, 0, -3), Camera);
		Faces(O("FixedCamera").transform, new Vector3(0, 0, 0));
	}

	[Fact]
	public void SideMenuFlipsOnEachCall () {
		Run("MasterScript OpenCloseMenu ToggleMenu");
		Assert.True(Hidden("Menu"));
		Run("MasterScript OpenCloseMenu ToggleMenu");
		Assert.False(Hidden("Menu"));
	}

	[Fact]
	public void PartLabelsGrowAndShrink () {
		// 600 frames is ten seconds at 1/60, and the scales must have settled to two decimals by
		// then.
		Run("MasterScript ScaleLerp upLabel", "update 600");
		Assert.Equal(1.0, Scale("Label_Lungs"), 2);
		Assert.Equal(1.0, Scale("Label_Trachea"), 2);
		Run("MasterScript ScaleLerp downLabel", "update 600");
		Assert.Equal(0.7, Scale("Label_Lungs"), 2);
		Assert.Equal(0.7, Scale("Label_Trachea"), 2);
	}

	[Fact]
	public void TriggerScalesLabelsAndTexts () {
		foreach(string[] pair in new[] {
			new[] { "Mouth_Trigger TriggerCode OnTriggerEnter Tooth_Collider", "Mouth_Trigger TriggerCode OnTriggerExit Tooth_Collider" },
			new[] { "Mouth_Trigger TriggerCode upLabel_Salivary_Glands_Line", "Mouth_Trigger TriggerCode downLabel_Salivary_Glands_Line" } })
		{
			// The second pair starts from the scales the first pair's exit left, 2.0 and 0.003, so
			// its up call must bring them back.
			Run(pair[0], "update 300");
			Assert.Equal(1.0, Scale("Label_Incisors"), 3);
			Assert.Equal(1.0, Scale("Label_Tongue"), 3);
			Assert.Equal(0.001, Scale("Info_Incisors_TXT"), 4);
			Assert.Equal(0.001, Scale("Info_Tongue_TXT"), 4);
			Run(pair[1], "update 300");
			Assert.Equal(2.0, Scale("Label_Incisors"), 3);
			Assert.Equal(0.003, Scale("Info_Tongue_TXT"), 4);
		}

		// A collider with another tag changes nothing.
		Run("Mouth_Trigger TriggerCode OnTriggerEnter Lip_Collider", "update 300");
		Assert.Equal(2.0, Scale("Label_Incisors"), 3);
	}

	[Fact]
	public void SettingsDialogOpensAndCloses () {
		// The dialog's Animator starts disabled and must be enabled by OpenSettings.
		Run("MasterScript UIManagerScript OpenSettings");
		Assert.True(Hidden("StartButton"));
		Assert.True(Hidden("SettingsButton"));
		Assert.True(Animator("SettingsDialog").enabled);
		Assert.False(Hidden("SettingsDialog"));
		Run("MasterScript UIManagerScript CloseSettings");
		Assert.False(Hidden("StartButton"));
		Assert.False(Hidden("SettingsButton"));
		Assert.True(Hidden("SettingsDialog"));
	}

	[Fact]
	public void ContentPanelsToggleWithTheirGears () {
		Run("MasterScript UIManagerScript ToggleMenu", "MasterScript UIManagerScript openConetntPanel_2");
		Assert.True(Animator("ContentPanel").enabled && Animator("GearImage").enabled);
		Assert.True(Hidden("ContentPanel") && Hidden("GearImage"));
		Assert.True(Animator("ContentPanel_2").GetBool("mr_para") && Animator("Gear").GetBool("mr_para"));
		Assert.True(Animator("ContentPanel_2").enabled && Animator("Gear").enabled);

		// The gear follows the panel even when its own flag differs.
		Animator("GearImage").SetBool("isHidden", false);
		Run("MasterScript UIManagerScript ToggleMenu");
		Assert.False(Hidden("ContentPanel") || Hidden("GearImage"));
		// ContentPanel_2's flag is still true, so the next call turns both flags false.
		Animator("Gear").SetBool("mr_para", false);
		Run("MasterScript UIManagerScript openConetntPanel_2");
		Assert.False(Animator("ContentPanel_2").GetBool("mr_para") || Animator("Gear").GetBool("mr_para"));
	}

	[Fact]
	public void QuitEndsTheProgramAndTheWebSiteIsAskedFor () {
		// Main calls Load again and stops reading once quit is requested, so the third line never
		// runs and the help window stays hidden.
		Console.SetIn(new StringReader("MasterScript UIManger Open_WebSite\nMasterScript UIManger quit\nMasterScript Help HelpFUN\n"));
		Program.Main();
		Assert.Equal("http://www.bookpublisher.example/", Application.openedURL);
		Assert.True(Application.quitRequested);
		Assert.False(Active("Help_Window"));
	}

	[Fact]
	public void LabelsFaceTheCameraAndFollowIt () {
		// FixedCamera was made first, so within a frame its Update moves the camera before the
		// labels turn, and they face where it ends up.
		Run("update");
		Faces(O("Label_Lungs").transform, Camera);
		Faces(O("Label_Trachea").transform, Camera);
		// Start angles X 40 and Y 30 move the camera off the z axis, so the labels must turn to
		// follow it.
		Run(Select + "-90 90 -80 80 -50 50 -50 50 -50 50 2 12 6 30 40", "update");
		Faces(O("Label_Lungs").transform, Camera);
		Faces(O("Label_Trachea").transform, Camera);
	}

	[Fact]
	public void MouthPartsHideAndShow () {
		Run("MasterScript showHideMouthComponent HideAll");
		Assert.All(new[] { "Incisors", "Molars", "Tongue", "Salivary_Glands" }, part => Assert.False(Active(part)));
		foreach(string[] pair in new[] { new[] { "Incisors", "Info_Incisors_TXT" }, new[] { "Molars", "Info_Molars_TXT" },
		                                 new[] { "Tongue", "Info_Tongue_TXT" }, new[] { "Salivary_Glands", "Info_Salivary_Glands_Mouth_TXT" } })
		{
			Run("MasterScript showHideMouthComponent " + pair[0] + "_Hide");
			Assert.True(Hidden(pair[0]) && Hidden(pair[1]));
			// The text is deactivated first, so the matching _Show must reactivate it as well as
			// the part.
			O(pair[1]).SetActive(false);
			Run("MasterScript showHideMouthComponent " + pair[0] + "_Show");
			Assert.True(Active(pair[0]) && Active(pair[1]));
		}
	}
}
