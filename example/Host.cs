// Example host: does the Unity engine's part for the game's scripts. It loads a scene's objects as the editor
// sets them up, calls Start, runs frames that call Update, and passes typed input on.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
	public static string level;

	/// <summary>
	/// The GameObject constructor registers the object in GameObject.all. Position x can be set
	/// directly because position is a field of Transform.
	/// </summary>
	static GameObject Add(string name, float x = 0) { var o = new GameObject(name); o.transform.position.x = x; return o; }

	public static void Load(string name) {
		// Clearing the list drops the previous scene, so Find, Frame and Do see only the new
		// objects. The fresh Camera starts with an aspect of 0.
		GameObject.all.Clear();
		Camera.main = new Camera();
		level = name;
		if (name == "splash") Add("splash").AddComponent<splash>();
		if (name == "introkarate") { Add("entrar").AddComponent<entrar>(); Add("sair").AddComponent<sair>(); }
		if (name == "tela1") {
			Add("camera").AddComponent<configcamera>();
			var player = Add("player");
			var l = player.AddComponent<lado>();
			l.player = player; l.anim = player.AddComponent<Animator>(); l.botap = Add("botap");
			player.AddComponent<impact>();
			// The opponents start at x 8 and -8, on either side of the lines at -3 and 3.
			var sumo1 = Add("sumo1", 8); sumo1.AddComponent<movesumo>().player = sumo1; sumo1.AddComponent<BoxCollider2D>();
			var sumo2 = Add("sumo2", -8); sumo2.AddComponent<movesumo2>().player = sumo2; sumo2.AddComponent<BoxCollider2D>();
			var v = Add("vida").AddComponent<Vida>();
			v.rayinipassa = Add("rayinipassa", -3).transform; v.rayfimpassa = Add("rayfimpassa", 3).transform;
			v.vid = Add("vid"); v.vid2 = Add("vid2"); v.txt = Add("txt"); v.painelgo = Add("painelgo");
			v.painelgo.AddComponent<entrar>(); v.painelgo.AddComponent<entrar3>();
			// Hidden objects still get Start below, but Find and Frame skip them.
			v.txt.SetActive(false); v.painelgo.SetActive(false);
		}
		// Start runs only after every field above is wired. The snapshot lets handlers add objects
		// without breaking the loop.
		foreach (var o in GameObject.all.ToArray()) o.SendMessage("Start");
	}

	public static void Frame() {
		// 60 frames make one second of Time.time.
		Time.time += 1 / 60f;
		foreach (var o in GameObject.all.ToArray()) if (o.active) o.SendMessage("Update");
		// Input lasts one frame, so a touch or key is seen only by the first frame its command
		// runs.
		Input.touches.Clear(); Input.keys.Clear();
		var asked = Application.levelAsked;
		Application.levelAsked = null;
		// Loading waits until every Update has run, so a LoadLevel call never clears the list in
		// the middle of a frame.
		if (asked != null) Load(asked);
	}

	// Runs one command of the start's and returns the line it prints.
	public static string Do(string line) {
		var w = line.Split(' ');
		if (w[0] == "touch") Input.touches.Add(new Touch { position = new Vector2(float.Parse(w[1]), 0), phase = Enum.Parse<TouchPhase>(w[2]) });
		if (w[0] == "key") Input.keys.Add(w[1]);
		if (w[0] == "click") GameObject.Find(w[1])?.SendMessage("OnMouseDown");
		if (w[0] == "hit") GameObject.Find("player")?.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = new Vector2(float.Parse(w[1]), 0) });
		// A leading number such as "170" runs that many frames. Any other command runs one frame
		// after its input is queued.
		for (int n = int.TryParse(w[0], out var count) ? count : 1; n > 0; n--) Frame();
		// Outside tela1 there is no player, so golpe prints as empty.
		return $"{level} hits={impact.hits} golpe={GameObject.Find("player")?.GetComponent<Animator>().GetBool("golpe")} perdeu={Vida.perdeu} best={PlayerPrefs.GetInt("topscore")} aspect={Camera.main.aspect} "
			+ string.Join(" ", GameObject.all.Where(o => o.active).Select(o => $"{o.name}({o.transform.position.x:0.##},{o.transform.localScale.x:0.##})"));
	}

	public static void Main() {
		// The invariant culture makes float.Parse and the printed numbers use a dot, as in 0.4.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Load("splash");
		// The loop stops at the end of input or once Quit has been called.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Do(line));
	}
}
