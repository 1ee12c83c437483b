// The start: registers the scenes, opens the title and reads the player's commands from standard
// input, one a line, printing the engine's log as it comes.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Scenes.Register();
		Engine.Begin("title");
		// Runs one frame before any command, so the title scene's scripts have started and drawn
		// once, and show can already list their widgets.
		Engine.Step();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// Splits off only the first word: "click Start Game" gives the command click and the
			// text "Start Game".
			string[] words = line.Trim().Split(new char[] { ' ' }, 2);
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "wait":
					// SECONDS is read with a dot as the decimal point; Engine.Run rounds it to
					// whole 0.02 second frames, so "wait 1" runs 50 frames.
					Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
					break;
				case "click":
					GUI.Click(rest);
					// A click reaches only a GUI.Button call in the next frame's OnGUI and is
					// dropped at that frame's end, so one frame runs at once; press likewise needs
					// a frame to become a button down.
					Engine.Step();
					break;
				case "type":
					GUI.Type(rest);
					// No frame runs here: the typed text waits for the next TextField call.
					break;
				case "press":
					Input.Press(rest);
					Engine.Step();
					break;
				case "hold":
					string[] axis = rest.Split(' ');
					// Needs an axis name and a number; the value stays until another hold for that
					// axis.
					Input.Hold(axis[0], float.Parse(axis[1], CultureInfo.InvariantCulture));
					break;
				case "show":
					Show();
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: wait SECONDS, click TEXT, type TEXT, press BUTTON, hold AXIS VALUE, show");
					break;
			}
		}
	}

	static void Show()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "] time " + Time.time.ToString("F1", CultureInfo.InvariantCulture)
			+ " score " + @global.score);
		foreach (GUI.Widget w in GUI.Widgets)
			Console.WriteLine("  " + w);
		foreach (GameObject go in Engine.Objects)
		{
			if (go.guiText && go.guiText.enabled)
				Console.WriteLine("  text " + go.name + ": " + go.guiText.text.Replace("\n", " / "));
			if (go.guiTexture && go.guiTexture.enabled)
				Console.WriteLine("  texture " + go.name + ": " + (go.guiTexture.texture ? go.guiTexture.texture.name : "") + " " + go.guiTexture.pixelInset);
			status s = go.GetComponent<status>();
			if (go.tag != "Untagged" || s)
				Console.WriteLine("  " + go.name + " [" + go.tag + "] at " + go.transform.position + (s ? " hp " + s.hp : ""));
		}
	}
}
