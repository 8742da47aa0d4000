// The start of the ring customiser. It does the host's part that Unity does for the scripts: builds
// the scene they expect over the engine stand-in, runs frames, turns typed commands into mouse moves
// and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class RingScene
{
	/// <summary>
	/// Frames after a change before the price label shows it: PriceCounter writes the label before it
	/// sums, and sums the amounts that the call before it refreshed.
	/// </summary>
	private const int labelFrames = 3;

	private const string usage = "usage: drag SLOT TARGET | remove TARGET | clear (SLOT 0 to 8; TARGET RingColliderL, RingColliderIL, RingColliderR, RingColliderIR, RingColliderBM, RingColliderTM or MainDiamond)";

	/// <summary>
	/// The ring's colliders by tag, in pixels from the bottom-left, none overlapping another or the
	/// inventory down the left edge.
	/// </summary>
	public static readonly Dictionary<string, Rect> targets = new Dictionary<string, Rect> ()
	{
		{ "RingColliderL", new Rect (150, 250, 80, 80) },
		{ "RingColliderIL", new Rect (250, 250, 80, 80) },
		{ "RingColliderBM", new Rect (350, 200, 80, 80) },
		{ "RingColliderTM", new Rect (350, 300, 80, 80) },
		{ "MainDiamond", new Rect (350, 400, 80, 80) },
		{ "RingColliderIR", new Rect (450, 250, 80, 80) },
		{ "RingColliderR", new Rect (550, 250, 80, 80) },
	};

	private Inventory inv;
	private Text priceTex;
	private List<GameObject> parts = new List<GameObject> ();

	public static void Main ()
	{
		RingScene scene = new RingScene ();
		Console.WriteLine (scene.ScreenLine ());
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			Console.WriteLine (scene.Command (line));
		}
	}

	/// <summary>
	/// Builds the scene, fills the scripts' fields as the editor would, and runs frames until the
	/// price label shows the default piece.
	/// </summary>
	public RingScene ()
	{
		Engine.NewScene ();
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();

		inv = new GameObject ("Inventory") { tag = "Inventory" }.AddComponent<Inventory> ();
		inv.slotHolder = new List<GameObject> ();
		for (int i = 0; i < 9; i++)
		{
			GameObject slot = new GameObject ("Slot" + i);
			slot.AddComponent<Collider> ().rect = new Rect (10, 540 - i * 60, 60, 50);
			inv.slotHolder.Add (slot);
		}

		foreach (KeyValuePair<string, Rect> target in targets)
		{
			new GameObject (target.Key) { tag = target.Key }.AddComponent<Collider> ().rect = target.Value;
		}

		DecalFiring ring = new GameObject ("Ring").AddComponent<DecalFiring> ();
		foreach (FieldInfo field in typeof (DecalFiring).GetFields ())
		{
			if (field.FieldType == typeof (GameObject))
			{
				GameObject part = new GameObject (field.Name);
				field.SetValue (ring, part);
				parts.Add (part);
			}
		}
		priceTex = new GameObject ("Price").AddComponent<Text> ();
		ring.priceTex = priceTex;
		ring.clear = new GUISkin ();

		RunFrames (labelFrames);
	}

	/// <summary>
	/// The screen as one line: the price label, then the active parts in the order of DecalFiring's fields.
	/// </summary>
	public string ScreenLine ()
	{
		List<string> shown = new List<string> { priceTex.text };
		foreach (GameObject part in parts)
		{
			if (part.activeSelf)
			{
				shown.Add (part.name);
			}
		}
		return string.Join (" ", shown);
	}

	/// <summary>
	/// Carries out one typed command with the mouse and returns the screen, or the usage line.
	/// </summary>
	public string Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int slot;
		if (words.Length == 3 && words [0] == "drag" && int.TryParse (words [1], out slot) && slot >= 0 && slot < inv.slotHolder.Count && targets.ContainsKey (words [2]))
		{
			return Click (0, Centre (inv.slotHolder [slot].GetComponent<Collider> ().rect), Centre (targets [words [2]]));
		}
		if (words.Length == 2 && words [0] == "remove" && targets.ContainsKey (words [1]))
		{
			Vector3 over = Centre (targets [words [1]]);
			return Click (1, over, over);
		}
		if (words.Length == 1 && words [0] == "clear")
		{
			// Over the middle of DecalFiring's "Clear All" button, whose rectangle counts from the top-left.
			Vector3 button = new Vector3 (Screen.width * 45 / 100 + 50, Screen.height - Screen.height * 90 / 100 - 25, 0);
			return Click (0, button, button);
		}
		return usage;
	}

	/// <summary>
	/// Presses a mouse button at one point, releases it at another, and runs frames until the price
	/// label has caught up.
	/// </summary>
	public string Click (int button, Vector3 from, Vector3 to)
	{
		Input.mousePosition = from;
		Engine.Press (button);
		Engine.Frame ();
		Input.mousePosition = to;
		Engine.Release (button);
		Engine.Frame ();
		RunFrames (labelFrames);
		return ScreenLine ();
	}

	public static Vector3 Centre (Rect rect)
	{
		return new Vector3 (rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
	}

	private static void RunFrames (int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame ();
		}
	}
}
