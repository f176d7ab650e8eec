// Does the scene's part on the stand-in engine: puts the scripts named on objects of their own,
// hands in placeholders, sets fields, then reads tilts, waits and trigger entries from the input
// and prints what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Seconds per frame for a wait: the frame count is the wait over Step, rounded, so a later
	/// "wait 1" runs 50 frames.
	/// </summary>
	const float Step = 0.02f;

	public static void Main(string[] args)
	{
		Run(args, Console.In, Console.Out);
	}

	public static void Run(string[] args, TextReader input, TextWriter output)
	{
		// Makes float.Parse, the 0.00 formats and Vector3 printing use a dot on any machine, so
		// inputs like 0.5 parse and the printed lines match.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.NewScene();
		// Scripts are looked up by name in the assembly that holds ALL_State; GetType with true
		// throws on an unknown name instead of giving null.
		Assembly game = typeof(ALL_State).Assembly;
		Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
		// The script goes on last, after the Transform, Animation, AudioSource, GUITexture and
		// Rigidbody, none of which is a MonoBehaviour, so GetComponent<MonoBehaviour> below finds
		// the script.
		foreach (string name in args.Where(a => !a.Contains('=')))
		{
			GameObject o = Make(name, scene);
			o.AddComponent(typeof(Rigidbody));
			o.AddComponent(game.GetType(name, true));
		}
		// ToArray takes the scripts first because Make adds placeholders to scene inside this
		// loop. Only instance fields still null are filled, so values from field initialisers
		// stay.
		foreach (MonoBehaviour script in scene.Values.Select(o => o.GetComponent<MonoBehaviour>()).ToArray())
			foreach (FieldInfo field in script.GetType().GetFields())
				if (!field.IsStatic && field.GetValue(script) == null)
				{
					// Report prints this name after "sounds".
					if (field.FieldType == typeof(AudioClip))
						field.SetValue(script, new AudioClip { name = field.Name });
					else if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))
					{
						// Hidden until a script shows it, or shown with FIELD=shown.
						GameObject placeholder = scene.ContainsKey(field.Name) ? scene[field.Name] : Make(field.Name, scene);
						// Scripts with fields of the same name share one placeholder.
						placeholder.active = false;
						field.SetValue(script, field.FieldType == typeof(GameObject) ? placeholder : (object)placeholder.transform);
					}
				}
		foreach (string setting in args.Where(a => a.Contains('=')))
		{
			// A setting reads Script.field=value, and only the text between the first and second
			// '=' is the value.
			string[] parts = setting.Split('=')[0].Split('.');
			string value = setting.Split('=')[1];
			// The type comes from the name alone, so statics of scripts not in the scene can be
			// set. An instance field needs that script's object, or scene[...] throws.
			FieldInfo field = game.GetType(parts[0], true).GetField(parts[1]);
			object script = field.IsStatic ? null : scene[parts[0]].GetComponent<MonoBehaviour>();
			// The placeholder is found by the field's name, not read from the field: "shown"
			// activates it, anything else is x,y,z. Object-typed fields get a boxed int, so
			// LevelState=7 stores 7; "false" for a bool goes through Convert.ChangeType.
			if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))
			{
				GameObject placeholder = scene[parts[1]];
				if (value == "shown")
					placeholder.active = true;
				else
				{
					float[] xyz = value.Split(',').Select(float.Parse).ToArray();
					placeholder.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
				}
			}
			else
				field.SetValue(script, field.FieldType == typeof(object) ? int.Parse(value) : Convert.ChangeType(value, field.FieldType));
		}

		// The first report has no output: it records the starting state silently, so later reports
		// print only changes.
		Dictionary<string, string> seen = new Dictionary<string, string>();
		Report(seen, null, true);
		string line;
		while ((line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "tilt")
				Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
			else if (words[0] == "wait")
			{
				// The scene's first frame runs at time 0.
				for (int i = Time.frameCount == 0 ? -1 : 0; i < Math.Round(double.Parse(words[1]) / Step); i++)
				{
					// The first wait runs one extra frame that adds no time: "wait 0" runs just
					// that frame, and a first "wait 1" runs 51 and ends at 1.00.
					Engine.Frame(Step);
					Report(seen, output, false);
				}
			}
			else if (words[0] == "enter")
			{
				// The entering object is named and tagged with the given word and stays among the
				// scene's objects.
				GameObject other = new GameObject(words[2]) { tag = words[2] };
				Engine.Enter(scene[words[1]], (Collider)other.AddComponent(typeof(Collider)));
			}
			Report(seen, output, true);
		}
	}

	static GameObject Make(string name, Dictionary<string, GameObject> scene)
	{
		// Every object gets these components, so scripts find them and Report can print their
		// state. A later Make of the same name replaces the scene entry.
		GameObject o = new GameObject(name);
		o.AddComponent(typeof(Animation));
		o.AddComponent(typeof(AudioSource));
		o.AddComponent(typeof(GUITexture));
		return scene[name] = o;
	}

	// Prints what changed since the last report; positions, turns and alphas only when all is set.
	// An object is only noted until a report with all set has seen it.
	static void Report(Dictionary<string, string> seen, TextWriter output, bool all)
	{
		bool quiet = output == null;
		Action<string, string> note = (key, text) =>
		{
			string old;
			seen.TryGetValue(key, out old);
			if (!quiet && old != text)
				output.WriteLine("{0:0.00} {1}", Time.time, text);
			seen[key] = text;
		};
		note("level", "loads " + Application.loadedLevelName);
		note("quit", Application.hasQuit ? "quits" : "");
		foreach (GameObject o in Engine.objects)
		{
			string name = o.name + " ";
			// An object not yet in seen is noted silently and prints nothing until a full report
			// has marked it, for example a trigger's entering object.
			quiet = output == null || !seen.ContainsKey(o.name);
			if (all)
				seen[o.name] = "";
			Animation animation = o.animation;
			AudioSource audio = o.GetComponent<AudioSource>();
			note(name + "active", name + (o.active ? "shown" : "hidden"));
			note(name + "parent", name + "under " + (o.transform.parent ? o.transform.parent.gameObject.name : "the scene"));
			if (animation)
			{
				note(name + "plays", name + "plays " + animation.playing);
				note(name + "queues", name + "queues " + animation.queued.LastOrDefault());
			}
			if (audio)
				for (int i = 0; i < audio.played.Count; i++)
					note(name + "sound" + i, name + "sounds " + audio.played[i].name);
			if (all)
			{
				note(name + "position", name + "moved to " + o.transform.position);
				note(name + "rotation", name + "turned to " + o.transform.eulerAngles);
				if (o.GetComponent<GUITexture>())
					note(name + "alpha", name + "alpha " + o.GetComponent<GUITexture>().color.a.ToString("0.00"));
			}
		}
	}
}
