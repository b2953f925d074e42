// The start: does the engine's part for the game's scripts. It loads a level, runs one frame of 1/30 s for
// each line of standard input with that line's input, and prints what was logged and drawn.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using static System.FormattableString;

public static class Host {
	public static void Start(int level) {
		Screen.width = 1280;
		Screen.height = 720;
		Application.platform = RuntimePlatform.WindowsEditor;
		Engine.build = Level.Build;
		Engine.Load(level);
		Engine.log.Clear();
	}

	/// <summary>
	/// Runs the frames of one input line and returns the frame's time and level, the log lines of its
	/// frames and what the last frame drew. Positions are in GUI coordinates, with the origin at the top left.
	/// </summary>
	public static string Run(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string answer = null;
		int frames = 1;
		Engine.log.Clear();
		switch (words.FirstOrDefault()) {
			case null:
				break;
			case "click":
				Input.mouseButton = true;
				Input.mousePosition = new Vector3(Number(words[1]), Screen.height - Number(words[2]), 0);
				break;
			case "touch":
				Input.touches.Add(new Touch { position = new Vector2(Number(words[1]), Screen.height - Number(words[2])) });
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				break;
			case "turn":
				Level.player.transform.rotation = Quaternion.AngleAxis(Number(words[1]), Vector3.up);
				break;
			case "move":
				Level.player.transform.position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				break;
			case "wait":
				frames = (int) Math.Round(Number(words[1]) * 30);
				break;
			case "call":
				Engine.Guard("PlayerFire1." + words[1], () => typeof(PlayerFire1).GetMethod(words[1]).Invoke(Level.player, null));
				break;
			case "set": {
				var (field, target) = Field(words[1]);
				field.SetValue(target, Convert.ChangeType(words[2], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				break;
			}
			case "get": {
				var (field, target) = Field(words[1]);
				answer = Invariant($"  {words[1]} = {field.GetValue(target)}\n");
				break;
			}
			default:
				return "unknown input: " + line + "\n";
		}
		for (int i = 0; i < frames; i++) {
			Engine.Frame(1 / 30f);
			Input.mouseButton = false;
			Input.keys.Clear();
			Input.touches.Clear();
		}
		var output = new StringBuilder(Invariant($"t={Time.time:F2} level={Application.loadedLevel}\n") + answer);
		foreach (var logged in Engine.log) output.Append("  ").Append(logged).Append('\n');
		foreach (var drawn in Engine.gui) output.Append("  | ").Append(drawn).Append('\n');
		return output.ToString();
	}

	static float Number(string word) => float.Parse(word, System.Globalization.CultureInfo.InvariantCulture);

	/// <summary>A field named Type.field of the game's scripts or the engine: static, or on the level's PlayerFire1.</summary>
	static (FieldInfo field, object target) Field(string name) {
		var parts = name.Split('.');
		var field = (typeof(PlayerFire1).Assembly.GetType(parts[0]) ?? typeof(Time).Assembly.GetType("UnityEngine." + parts[0])).GetField(parts[1]);
		return (field, field.IsStatic ? null : Level.player);
	}

	static void Main(string[] args) {
		Start(args.Length > 0 ? int.Parse(args[0]) : 2);
		Console.WriteLine("level " + Application.loadedLevel + " loaded: one input line a frame");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Console.Write(Run(line));
			} catch (Exception) {
				Console.WriteLine("bad input: " + line);
			}
		}
	}
}
