// One test a job of the scripts, on a 1024x768 screen, half the menu's 2048x1536 layout.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor resets the shared static state
/// before every test, and the assembly attribute keeps tests from running at the same time.
/// </summary>
public class JobTests
{
	// The scripts' static state, as a fresh run has it.
	public JobTests ()
	{
		PlayerPrefs.DeleteAll ();
		// -1 is no scene, so an assertion of -1 means that no LoadLevel happened.
		Application.loadedLevel = -1;
		MainMenu.boatselect = false;
		slideSelectHeli.count = 0;
		Event.current = null;
		Screen.width = 1024;
		Screen.height = 768;
	}

	static MainMenu OpenMenu ()
	{
		var menu = new MainMenu { admobCallInstance = new GoogleMobileAdsDemoScript (), gamelevelskins = new GUISkin { customStyles = new GUIStyle[15] } };
		menu.SendMessage ("Awake");
		menu.SendMessage ("Start");
		return menu;
	}

	/// <summary>
	/// Unlike the example's Frame, this leaves Event.current set; the next test's constructor
	/// clears it.
	/// </summary>
	static void Frame (MonoBehaviour target, EventType type, float x, float y)
	{
		Event.current = new Event { type = type, mousePosition = new Vector2 (x, y) };
		target.SendMessage ("OnGUI");
	}

	static SelectedHeliinScen StartLevel ()
	{
		var level = new SelectedHeliinScen ();
		foreach (var field in typeof (SelectedHeliinScen).GetFields ()) {
			var heli = new GameObject ();
			heli.SetActive (false);
			field.SetValue (level, heli);
		}
		level.SendMessage ("Start");
		return level;
	}

	static string[] Active (SelectedHeliinScen level)
	{
		return typeof (SelectedHeliinScen).GetFields ().Where (f => ((GameObject)f.GetValue (level)).activeSelf).Select (f => f.Name).ToArray ();
	}

	[Fact]
	public void MenuOpensWithFirstRunDefaults ()
	{
		var menu = OpenMenu ();
		// A missing key maps to -1 because GetInt alone would return 0 and hide whether the key
		// was saved at all.
		Assert.Equal (new[] { 0, 1, 1 }, new[] { "Restart", "soundt", "UnlockStageboat11" }.Select (key => PlayerPrefs.HasKey (key) ? PlayerPrefs.GetInt (key) : -1));
		Assert.True (menu.gameObject.activeSelf);
	}

	[Fact]
	public void SavedRestartHidesMenuOnceAndIsReset ()
	{
		PlayerPrefs.SetInt ("Restart", 1);
		// The first open is expected to hide the menu and save 0, so the second open shows it.
		Assert.False (OpenMenu ().gameObject.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Restart"));
		Assert.True (OpenMenu ().gameObject.activeSelf);
	}

	[Fact]
	public void SavedSoundSettingDecidesTheMusic ()
	{
		PlayerPrefs.SetInt ("soundt", 1);
		var menu = OpenMenu ();
		Assert.True (menu.sound && menu.audio.isPlaying);
		PlayerPrefs.SetInt ("soundt", 0);
		menu = OpenMenu ();
		Assert.False (menu.sound || menu.audio.isPlaying);
	}

	[Fact]
	public void PlayLoadsSelectionOnlyWhenItsScaledButtonIsClickedAndEnabled ()
	{
		var menu = OpenMenu ();
		// (100, 100) is on no button, and Play at (800, 650) must do nothing while the settings
		// show.
		Frame (menu, EventType.MouseUp, 100, 100);
		Assert.Equal (-1, Application.loadedLevel);
		menu.showsettings = true;
		Frame (menu, EventType.MouseUp, 800, 650);
		Assert.Equal (-1, Application.loadedLevel);
		menu.showsettings = false;
		Frame (menu, EventType.MouseUp, 800, 650);
		Assert.Equal (9, Application.loadedLevel);
	}

	[Fact]
	public void CarouselStepsWithinZeroToSixWithAClick ()
	{
		var carousel = new slideSelectHeli { buttonclicksound = new AudioSource () };
		carousel.SendMessage ("leftClick");
		Assert.False (carousel.buttonclicksound.isPlaying);
		for (var i = 0; i < 6; i++)
			carousel.SendMessage ("RightClikc");
		Assert.Equal (6, slideSelectHeli.count);
		Assert.True (carousel.buttonclicksound.isPlaying);
		// A fresh source is not playing, so isPlaying then tells whether the right click at the
		// limit 6 played a sound.
		carousel.buttonclicksound = new AudioSource ();
		carousel.SendMessage ("RightClikc");
		Assert.Equal (6, slideSelectHeli.count);
		Assert.False (carousel.buttonclicksound.isPlaying);
		carousel.SendMessage ("leftClick");
		Assert.Equal (5, slideSelectHeli.count);
	}

	// SelectedHeliinScen's fields are pairs in id order, each helicopter named as its handler.
	[Fact]
	public void EachChosenHelicopterIsTheOneActiveInTheLevel ()
	{
		var fields = typeof (SelectedHeliinScen).GetFields ().Select (f => f.Name).ToArray ();
		// Field i names the handler sent to SelectHeli and also the first of the pair that must be
		// active; scene 0 is the menu.
		for (var i = 0; i < fields.Length; i += 2) {
			MainMenu.boatselect = false;
			Application.loadedLevel = -1;
			new SelectHeli ().SendMessage (fields[i]);
			Assert.True (MainMenu.boatselect);
			Assert.Equal (0, Application.loadedLevel);
			Assert.Equal (fields.Skip (i).Take (2), Active (StartLevel ()));
		}
	}

	[Fact]
	public void LevelSelectOpensLevelOneAndClearedLevelsOnly ()
	{
		MainMenu.boatselect = true;
		var menu = OpenMenu ();
		// Level 2's button at (400, 260) opens only once level2Cleared is "true"; level 1 sits at
		// (200, 260).
		Frame (menu, EventType.MouseUp, 400, 260);
		Assert.Equal (-1, Application.loadedLevel);
		Frame (menu, EventType.MouseUp, 200, 260);
		Assert.Equal (1, Application.loadedLevel);
		PlayerPrefs.SetString ("level2Cleared", "true");
		Frame (menu, EventType.MouseUp, 400, 260);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void BackLoadsSelection ()
	{
		MainMenu.boatselect = true;
		// (80, 690) is Back, or (160, 1380) in layout units.
		Frame (OpenMenu (), EventType.MouseUp, 80, 690);
		Assert.Equal (9, Application.loadedLevel);
	}

	[Fact]
	public void LevelWithNoChosenHelicopterActivatesNone ()
	{
		Assert.Empty (Active (StartLevel ()));
	}

	[Fact]
	public void TachometerLeavesNoTurnAfterAFrame ()
	{
		new MotorGUI ().SendMessage ("OnGUI");
		// Matrix4x4 compares its wrapped matrix, so this checks that OnGUI leaves the identity
		// behind.
		Assert.Equal (Matrix4x4.identity, GUI.matrix);
	}

	[Fact]
	public void HeldButtonTurnsTenDegreesAFrameAboutItsCorner ()
	{
		var motor = new MotorGUI ();
		// GUI.matrix is reset on each OnGUI, so the assertion sees only the turn set in the fourth
		// frame.
		for (var i = 0; i < 4; i++)
			Frame (motor, EventType.MouseDown, 537, 409);
		var corner = GUI.matrix.MultiplyPoint (new Vector3 (562, 384, 0));
		// (562, 384) turned 30 degrees clockwise about (512, 384) gives (512 + 50·cos 30°, 384 +
		// 50·sin 30°), about (555.301, 409), checked to 3 decimals.
		Assert.Equal (512 + 50 * System.Math.Cos (System.Math.PI / 6), corner.x, 3);
		Assert.Equal (384 + 50 * System.Math.Sin (System.Math.PI / 6), corner.y, 3);
	}
}
