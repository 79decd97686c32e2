// The start: loads the home level, then reads commands from standard input, one a line, and
// does the engine's part for them (input, collisions, triggers, frames). README lists them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		// Runs until standard input ends or Do returns false on quit. Start has already loaded
		// level 0 and run one frame first.
		while ((line = Console.ReadLine()) != null && Do(line)) { }
	}

	/// <summary>A fresh start of the game: nothing saved, the home level loaded and its first frame run.</summary>
	public static void Start()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Levels.Register();
		Engine.LoadLevel(0);
		Engine.Step();
	}

	/// <summary>Carries out one command; false on quit.</summary>
	public static bool Do(string line)
	{
		// A quoted stretch counts as one word without its quotes, so call Ball Name "two words"
		// yields call, Ball, Name and two words.
		var w = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
		if (w.Count == 0) return true;
		string Arg(int i) => i < w.Count ? w[i] : null;
		GameObject A = null, B = null;
		// Every command but these five reads its second word as an object name through
		// Engine.Find, and an unknown name ends the command. One-word commands such as quit or
		// prefs skip the lookup.
		if (w.Count > 1 && !new[] { "tilt", "net", "screen", "wait", "show" }.Contains(w[0]) && (A = Engine.Find(w[1])) == null)
		{
			Console.WriteLine("no object " + w[1]);
			return true;
		}
		// A missing third word is looked up as the empty string and reported as no object with
		// nothing after it.
		if (new[] { "hit", "part", "enter", "leave" }.Contains(w[0]) && (B = Engine.Find(Arg(2) ?? "")) == null)
		{
			Console.WriteLine("no object " + Arg(2));
			return true;
		}
		// Only a warning: the command still runs, though Engine.Send skips objects that are not
		// active in the hierarchy.
		if (A != null && !A.activeInHierarchy) Console.WriteLine(w[1] + " is not active");
		switch (w[0])
		{
			case "quit": return false;
			case "click": Engine.Send(A, "OnMouseDown", null); Engine.Send(A, "OnMouseUp", null); break;
			case "press": Engine.Send(A, "OnMouseDown", null); break;
			case "release": Engine.Send(A, "OnMouseUp", null); break;
			case "call": Engine.Send(A, Arg(2), Arg(3)); break;
			case "hit": Engine.Hit(A, B); break;
			case "part": Engine.Part(A, B); break;
			case "enter":
				Engine.Send(A, "OnTriggerEnter2D", Collider2D(B));
				Engine.Send(B, "OnTriggerEnter2D", Collider2D(A));
				break;
			case "leave":
				Engine.Send(A, "OnTriggerExit2D", Collider2D(B));
				Engine.Send(B, "OnTriggerExit2D", Collider2D(A));
				// Besides the 2D trigger exit both ways, B also gets the 3D OnTriggerExit with A's
				// Collider, which is added to A if it has none.
				Engine.Send(B, "OnTriggerExit", A.GetComponent<Collider>() ?? A.AddComponent<Collider>());
				break;
			case "invisible": Engine.Send(A, "OnBecameInvisible", null); break;
			case "tilt": Engine.Tilt(Number(Arg(1))); break;
			case "net": Engine.Network(Arg(1) == "on"); break;
			case "screen": Engine.SetScreen((int)Number(Arg(1)), (int)Number(Arg(2))); break;
			// For example, wait 1 runs Math.Round(1 / 0.02) = 50 frames.
			case "wait": Engine.Run(Number(Arg(1))); break;
			case "show": Show(Arg(1)); break;
			case "prefs": foreach (var p in Engine.Prefs) Console.WriteLine($"{p.Key} = {p.Value}"); break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
		return true;
	}

	/// <summary>
	/// The invariant culture makes 0.5 parse with a dot in any locale. A missing argument reaches
	/// float.Parse as null and throws.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static Collider2D Collider2D(GameObject g) => g.GetComponent<Collider2D>() ?? g.AddComponent<Collider2D>();

	static void Show(string name)
	{
		Console.WriteLine($"level {Application.loadedLevel} {Application.loadedLevelName}");
		// With no name, every live object is listed, children included, active or not.
		foreach (var g in Engine.Live().Where(g => name == null || g.name == name))
		{
			var text = g.GetComponent<Text>();
			var renderer = g.GetComponent<Renderer>();
			var button = g.GetComponent<Button>();
			var image = g.GetComponent<Image>();
			var camera = g.GetComponent<Camera>();
			var rotation = g.transform.rotation;
			// For a turn about z alone, z = sin(θ/2) and w = cos(θ/2), so Atan2 gives θ/2 in
			// radians and 360/π turns that into degrees: (0, 0, 0.7071, 0.7071) prints 90.
			var angle = Math.Atan2(rotation.z, rotation.w) * 360 / Math.PI;
			Console.WriteLine($"{g.name} [{g.tag}] {(g.activeSelf ? "active" : "inactive")} position {g.transform.position} scale {g.transform.localScale}"
				+ (angle != 0 ? $" rotation {angle:0.###}" : "")
				+ (text != null ? $" text \"{text.text}\"" : "")
				+ (renderer != null ? $" renderer {(renderer.enabled ? "on" : "off")}" : "")
				+ (renderer is SpriteRenderer sprite && sprite.sprite != null ? $" sprite {sprite.sprite.name}" : "")
				+ (button != null ? $" {(button.interactable ? "interactable" : "not interactable")}" : "")
				+ (image != null ? $" alpha {image.color.a:0.###}" : "")
				+ (camera != null ? $" rect x {camera.rect.x:0.###} y {camera.rect.y:0.###} width {camera.rect.width:0.###} height {camera.rect.height:0.###}" : ""));
		}
	}
}
