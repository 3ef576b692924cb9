// Plays the engine's part for the scripts: it builds each scene's objects in code whenever
// Application.loadedLevel changes, sends them Awake, Start and OnGUI, and clicks where a player would
// on a 1024x768 screen. Scenes: 0 the menu, 1 to 8 the levels, 9 the helicopter selection.
using System;
using System.Linq;
using UnityEngine;

Screen.width = 1024;
Screen.height = 768;
Application.levelCount = 10;
// The scene built last; Settle compares it with Application.loadedLevel and rebuilds only after a
// LoadLevel has changed the scene.
var built = -1;
MainMenu menu = null;
slideSelectHeli carousel = null;
SelectHeli select = null;
SelectedHeliinScen level = null;
MotorGUI motor = null;

void Build ()
{
	built = Application.loadedLevel;
	Console.WriteLine ("Scene " + built + " built");
	if (built == 0) {
		var skin = new GUISkin { customStyles = Enumerable.Range (0, 15).Select (i => new GUIStyle ()).ToArray () };
		menu = new MainMenu { admobCallInstance = new GoogleMobileAdsDemoScript (), gamelevelskins = skin, BGtexture = new Texture2D (), BG3Texture = new Texture () };
		menu.SendMessage ("Awake");
		menu.SendMessage ("Start");
		// MainMenu.boatselect is static, so it carries over between builds and decides whether the
		// menu or the level select shows.
		Console.WriteLine (MainMenu.boatselect ? "The level select shows" : "The menu shows, music playing: " + menu.audio.isPlaying);
	} else if (built == 9) {
		carousel = new slideSelectHeli { buttonclicksound = new AudioSource () };
		select = new SelectHeli ();
		carousel.SendMessage ("Start");
		select.SendMessage ("Start");
	} else {
		level = new SelectedHeliinScen ();
		// Every public field gets an inactive GameObject, so after Start only the ones the level
		// switched on report active.
		foreach (var field in typeof (SelectedHeliinScen).GetFields ()) {
			var heli = new GameObject ();
			heli.SetActive (false);
			field.SetValue (level, heli);
		}
		motor = new MotorGUI { arrow = new Texture2D (), tachoMeter = new Texture2D () };
		level.SendMessage ("Start");
		var active = typeof (SelectedHeliinScen).GetFields ().Where (f => ((GameObject)f.GetValue (level)).activeSelf);
		Console.WriteLine ("Active: " + string.Join (", ", active.Select (f => f.Name)));
	}
}

// One OnGUI frame with the mouse at (x, y) in screen pixels.
void Frame (MonoBehaviour target, EventType type, float x, float y)
{
	// Event.current is cleared afterwards so that messages sent later, such as Start, see no
	// input.
	Event.current = new Event { type = type, mousePosition = new Vector2 (x, y) };
	target.SendMessage ("OnGUI");
	Event.current = null;
}

void Settle ()
{
	if (Application.loadedLevel != built)
		Build ();
}

Build ();
Console.WriteLine ("Click Play");
// At half scale, screen point (800, 650) is (1600, 1300) in the menu's 2048x1536 layout, where
// Play loads scene 9.
Frame (menu, EventType.MouseUp, 800, 650);
Settle ();
// slideSelectHeli.count is static and starts at 0, so right, right, left leaves it at 1.
carousel.SendMessage ("RightClikc");
carousel.SendMessage ("RightClikc");
carousel.SendMessage ("leftClick");
Console.WriteLine ("Choose the second helicopter");
select.SendMessage ("bell407NewHeliSelected");
// The handler sets boatselect and loads scene 0, so this builds the menu again, now showing the
// level select.
Settle ();
Console.WriteLine ("Click locked level 2");
// menu is now the one rebuilt by Settle; level2Cleared is not saved, so this click loads nothing.
Frame (menu, EventType.MouseUp, 400, 260);
Console.WriteLine ("Still scene " + Application.loadedLevel);
Console.WriteLine ("Click level 1");
Frame (menu, EventType.MouseUp, 200, 260);
Settle ();
for (var i = 0; i < 4; i++) {
	Frame (motor, EventType.MouseDown, 537, 409);
	// Only SendMessage ("OnGUI") resets GUI.matrix, so this reads the turn that each frame leaves
	// behind.
	var corner = GUI.matrix.MultiplyPoint (new Vector3 (562, 384, 0));
	Console.WriteLine ("Turning button held, its top right corner at (" + corner.x + ", " + corner.y + ")");
}
