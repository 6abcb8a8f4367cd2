/*
 * Drives a small scene of scripts from text commands. Load builds each named object with the
 * components the scripts expect, fills their fields as the inspector would, and calls Start. Main
 * then hands each console line to Run until input ends or a script asks to quit. Run either
 * advances frames, sets mouse input for one frame, prints an object's state, or calls a
 * component's method by name with arguments parsed from the rest of the line. Every script shares
 * the static scene list, Input and Time, so the order objects are made in is the order Start and
 * Update run.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene the scripts look up, wires their fields as the
/// inspector would, calls Start, runs frames and passes typed commands to the scripts.
/// </summary>
public static class Program {

	/// <summary>
	/// Lets GetMethod reach private, protected and public instance methods, so Start, Update and
	/// private handlers named in a command are all found; static methods are not.
	/// </summary>
	const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void Main () {
		Load();
		string line;
		// Quit is checked before the next read, so once a command asks to quit no further line is
		// consumed; end of input (ReadLine returning null) also ends the loop.
		while(!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>
	/// Builds the scene, then calls Start on every script of every active object, once.
	/// </summary>
	public static void Load () {
		// Load runs again for every new scene, so the previous objects and any earlier quit
		// request are wiped first.
		GameObject.scene.Clear();
		Application.quitRequested = false;

		// The camera is made first, so its CameraMovement.Update runs before every other script in
		// a frame, and later scripts see where it ends that frame.
		GameObject camera = Make("FixedCamera", typeof(Camera), typeof(CameraMovement));
		camera.transform.position = new Vector3(0, 0, -10);
		Make("Help_Window");
		Make("Info_BTN");
		Make("Play_BTN");
		Make("Pause_BTN");
		Animator(Make("info_play_pause_Group", typeof(Animator)), false);
		Make("Respiratory System_Low_Final_R");
		Make("Loading_img", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("Menu", typeof(Animator));
		foreach(GameObject text in Many("Info_Lungs_TXT Info_Trachea_TXT Info_Bronchi_TXT"))
		{
			text.tag = "Info";
		}
		Make("Tooth_Collider", typeof(Collider)).tag = "Collider";
		Make("Lip_Collider", typeof(Collider));

		// Faded leaves sharedMaterial as a material named grabber1, so grabber1 is that same
		// object and grabber0 a new one; each constructor also registers it in Material.alive.
		Fade body = Faded<Fade>("Body_NoGenitals_Low");
		body.grabber0 = new Material("grabber0");
		body.grabber1 = body.GetComponent<Renderer>().sharedMaterial;
		Trachea_Fade trachea = Faded<Trachea_Fade>("Nose_Model");
		trachea.grabber0 = new Material("grabber0");
		trachea.grabber1 = trachea.GetComponent<Renderer>().sharedMaterial;

		GameObject master = Make("MasterScript", typeof(Info), typeof(LabelSOUND), typeof(Help), typeof(ObjectsMediator),
		                         typeof(OpenCloseMenu), typeof(LoadScene), typeof(UIManagerScript), typeof(UIManger),
		                         typeof(ScaleLerp), typeof(showHideMouthComponent), typeof(HighLightHideShow));
		Info info = master.GetComponent<Info>();
		info.camera_Deactivate_Movement = camera;
		info.Scroll_Value_1 = Make("Scrollbar_1", typeof(Scrollbar));
		info.Scroll_Value_2 = Make("Scrollbar_2", typeof(Scrollbar));

		LabelSOUND label = master.GetComponent<LabelSOUND>();
		label.labelSOUND = Many("Speaker_0 Speaker_1 Speaker_2", typeof(AudioSource));
		label.HighLight_ARR = Many("Right_Lung_Highlight Left_Lung_Highlight Trachea_Highlight");
		label.Nose_Model = trachea.gameObject;
		label.Two_Lungs_Model = Make("Two_Lungs_Model");

		master.GetComponent<ObjectsMediator>().cam = camera.GetComponent<Camera>();
		GameObject[] partNames = Many("Label_Lungs Label_Trachea", typeof(look));
		partNames[0].transform.position = new Vector3(2, 0, 0);
		partNames[1].transform.position = new Vector3(0, 3, 0);
		master.GetComponent<ScaleLerp>().PartName = partNames;

		UIManagerScript ui = master.GetComponent<UIManagerScript>();
		ui.startButton = Animator(Make("StartButton", typeof(Animator)), true);
		ui.settingsButton = Animator(Make("SettingsButton", typeof(Animator)), true);
		ui.dialog = Animator(Make("SettingsDialog", typeof(Animator)), false);
		ui.contentPanel = Animator(Make("ContentPanel", typeof(Animator)), false);
		ui.gearImage = Animator(Make("GearImage", typeof(Animator)), false);
		ui.contentPanel_2 = Animator(Make("ContentPanel_2", typeof(Animator)), false);
		ui.gear = Animator(Make("Gear", typeof(Animator)), false);

		showHideMouthComponent mouth = master.GetComponent<showHideMouthComponent>();
		GameObject[] parts = Many("Incisors Molars Tongue Salivary_Glands", typeof(Animator));
		GameObject[] texts = Many("Info_Incisors_TXT Info_Molars_TXT Info_Tongue_TXT Info_Salivary_Glands_Mouth_TXT", typeof(Animator));
		mouth.Incisors = parts[0];
		mouth.Molars = parts[1];
		mouth.Tongue = parts[2];
		mouth.Salivary_Glands = parts[3];
		mouth.Info_Mouth_TXT = Make("Info_Mouth_TXT");
		mouth.Info_Incisors_TXT = texts[0];
		mouth.Info_Molars_TXT = texts[1];
		mouth.Info_Tongue_TXT = texts[2];
		mouth.Info_Salivary_Glands_Mouth_TXT = texts[3];

		TriggerCode trigger = Make("Mouth_Trigger", typeof(Collider), typeof(TriggerCode)).GetComponent<TriggerCode>();
		trigger.Scale_Label_arr = Many("Label_Incisors Label_Tongue");
		trigger.Scale_Info_TXT_arr = new GameObject[] { texts[0], texts[2] };

		// Scripts takes its snapshot before the loop, so an object that one Start deactivates
		// still gets its own Start.
		foreach(MonoBehaviour script in Scripts())
		{
			Call(script, "Start");
		}
	}

	/// <summary>
	/// Runs one typed command: a call on a component, frames, input, or a look at an object.
	/// </summary>
	public static void Run (string line) {
		// Runs of spaces collapse, so a blank line gives no words and falls to the empty case.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch(word.Length == 0 ? "" : word[0])
			{
			case "":
				break;
			case "update":
				Frames(word.Length > 1 ? int.Parse(word[1]) : 1);
				break;
			case "drag":
				// Holds the left button and sets both axes for one frame only; with rotateSpeed 5,
				// drag 3 0 turns the camera 15 degrees about Y.
				Input.mouseButtons[0] = true;
				Input.axes["Mouse X"] = float.Parse(word[1]);
				Input.axes["Mouse Y"] = float.Parse(word[2]);
				Frames(1);
				break;
			case "scroll":
				Input.axes["Mouse ScrollWheel"] = float.Parse(word[1]);
				Frames(1);
				break;
			case "show":
				Console.WriteLine(Show(Named(word[1])));
				break;
			default:
				// The second word must equal the component's exact type name without namespace;
				// the first such component is used. Missing words throw an index error, which the
				// general catch prints.
				Component component = Named(word[0]).GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == word[1]);
				if(component == null)
				{
					throw new ArgumentException(word[0] + " has no component " + word[1]);
				}
				MethodInfo method = component.GetType().GetMethod(word[2], AnyMethod);
				if(method == null)
				{
					throw new ArgumentException(word[1] + " has no method " + word[2]);
				}
				ParameterInfo[] parameters = method.GetParameters();
				if(parameters.Length != word.Length - 3)
				{
					throw new ArgumentException(word[2] + " takes " + parameters.Length + " arguments");
				}
				// For example, MasterScript LabelSOUND labelallFUN 2 calls labelallFUN on the
				// master's LabelSOUND, with 2 converted by Argument to the parameter's type.
				method.Invoke(component, parameters.Select((p, i) => Argument(word[i + 3], p.ParameterType)).ToArray());
				break;
			}
		}
		catch(TargetInvocationException e)
		{
			// Invoke wraps what the called method throws, so the inner exception's type and
			// message are printed.
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
		catch(Exception e)
		{
			Console.WriteLine(e.Message);
		}
		// Reached after success or any caught failure, so a drag or scroll never carries into the
		// next command.
		Input.mouseButtons[0] = false;
		Input.axes.Clear();
	}

	/// <summary>
	/// Any scene object by name, active or not.
	/// </summary>
	public static GameObject Named (string name) {
		// Searches the whole scene, unlike GameObject.Find, which skips inactive objects; with
		// duplicate names the first one made wins.
		GameObject found = GameObject.scene.Find(o => o.name == name);
		if(found == null)
		{
			throw new ArgumentException("No object named " + name);
		}
		return found;
	}

	static object Argument (string word, Type type) {
		// Numbers parse as float and are then converted, so an int parameter given 2.5 gets 2 and
		// one given 3.5 gets 4, as Convert rounds to even.
		if(type == typeof(int) || type == typeof(float))
		{
			return Convert.ChangeType(float.Parse(word), type);
		}
		GameObject found = Named(word);
		object argument = type == typeof(GameObject) ? found : found.GetComponent(type);
		if(argument == null)
		{
			throw new ArgumentException(word + " has no " + type.Name);
		}
		return argument;
	}

	static void Frames (int count) {
		Time.deltaTime = 1f / 60;
		for(int i = 0; i < count; i++)
		{
			// The list is rebuilt each frame, so activation changes show up next frame; enabled is
			// checked as each script is reached, so one disabled earlier in the same frame is
			// skipped.
			foreach(MonoBehaviour script in Scripts().Where(s => s.enabled))
			{
				Call(script, "Update");
			}
		}
	}

	static MonoBehaviour[] Scripts () {
		return GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
	}

	static void Call (MonoBehaviour script, string name) {
		// An exception inside the method reaches Run's catch and ends the whole command, so later
		// scripts and frames are not run.
		MethodInfo method = script.GetType().GetMethod(name, AnyMethod);
		if(method != null)
		{
			method.Invoke(script, null);
		}
	}

	static string Show (GameObject o) {
		Transform t = o.transform;
		string state = $"{o.name} active={o.activeSelf} position={t.position} rotation={t.rotation} scale={t.localScale}";
		foreach(Component c in o.GetComponents<Component>())
		{
			// Arms are tried in order, so Animator matches before MonoBehaviour; Transform,
			// Collider and Camera add nothing.
			state += c switch {
				Renderer r => $" material={r.sharedMaterial.name} alpha={r.sharedMaterial.color.a:0.###}",
				Animator a => $" Animator enabled={a.enabled}" + string.Concat(a.bools.Select(b => $" {b.Key}={b.Value}")),
				AudioSource a => " AudioSource " + (a.isPlaying ? "playing" : a.isPaused ? "paused" : "stopped"),
				Image i => $" Image enabled={i.enabled}",
				Scrollbar s => $" Scrollbar value={s.value}",
				MonoBehaviour m => $" {m.GetType().Name} enabled={m.enabled}",
				_ => ""
			};
		}
		return state;
	}

	static GameObject Make (string name, params Type[] components) {
		GameObject o = new GameObject(name);
		foreach(Type type in components)
		{
			o.AddComponent(type);
		}
		return o;
	}

	static GameObject[] Many (string names, params Type[] components) {
		// Splits on single spaces, and every object gets the same component types; the array keeps
		// the order of the names, which callers index into.
		return names.Split(' ').Select(name => Make(name, components)).ToArray();
	}

	static Animator Animator (GameObject o, bool enabled) {
		Animator animator = o.GetComponent<Animator>();
		animator.enabled = enabled;
		return animator;
	}

	static T Faded<T> (string name) where T : MonoBehaviour {
		GameObject o = Make(name, typeof(Renderer), typeof(T));
		// The setter only stores sharedMaterial; no copy is made until something reads material.
		o.GetComponent<Renderer>().material = new Material("grabber1");
		return o.GetComponent<T>();
	}
}
