/*
 * Runs Program.Main on console input given as one string, one line per frame, and checks the
 * printed log with regular expressions. Main resets the shared static engine state at the start of
 * each run, and the scene it builds stays in place afterwards, so a test can reach its objects
 * directly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	static string Run (string input) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	[Theory]
	[InlineData("Button.", "")]
	[InlineData("NewGame.", "level 1")]
	[InlineData("Credits.", "level Credit")]
	[InlineData("Exit.", "quit")]
	public void Buttons (string name, string result) {
		// Each button gets its enter, exit and down messages on three separate frames; the output
		// must contain mouseEnter, mouseExit and mouseDown in that order, then the button's
		// result.
		Assert.Matches("(?s)mouseEnter.*mouseExit.*mouseDown.*" + result, Run(name + "OnMouseEnter\n" + name + "OnMouseExit\n" + name + "OnMouseDown"));
	}

	[Theory]
	[InlineData("escape", "level 0")]
	[InlineData("q", "^(?!.*level)")]
	[InlineData("\n\n\n\n\n\n\n\n\n", "alpha 0\n.*alpha 0.6.*alpha 1\n.*Title destroyed")]
	[InlineData("mouse0\nmouse1", "Cube: [^\n]*x = 100.*Cube: [^\n]*x = 2,")]
	[InlineData("Door.OnTriggerEnter", "level Level2")]
	[InlineData("e", @"LeaveSound\(Clone\): position Vector3 { x = 5,")]
	[InlineData("mouse0\n\n\n\n\n\n\n\n\n\n\n", "^(?!.*Difuse).*Cube: [^\n]*Outlineshader[^\n]*r = 1,")]
	[InlineData("mouse0\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n", "Cube: [^\n]*Difuse[^\n]*r = 0,[^\n]*\n(?!.*Cube)")]
	[InlineData("w\n\n\n\n-w\n\n\n", "^(?=(.*plays walksound[1-4]){2})(?!(.*plays){3})")]
	public void Jobs (string input, string pattern) {
		// The (?s) prefix lets the dot match line breaks, so one pattern can span several frames.
		Assert.Matches("(?s)" + pattern, Run(input));
	}

	[Fact]
	public void DoorIgnoresOthers () {
		Run("");
		GameObject.scene.Find(o => o.name == "Door").SendMessage("OnTriggerEnter", new GameObject("Cube").AddComponent<Collider>());
		// The collider comes from a new object named Cube rather than the player, and no level may
		// be recorded; Run has just reset the level to null.
		Assert.Null(Application.level);
	}
}
