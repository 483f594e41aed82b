using System;
using System.IO;
using UnityEngine;
using Xunit;

// Drives a Menu as the engine does: Start, then Update and OnGUI each frame at 1280 x 720.
public class MenuTests
{
	/// <summary>
	/// Receives every line the stubs print, one per engine or phone call.
	/// </summary>
	private StringWriter output = new StringWriter();

	private Menu menu = new Menu();

	public MenuTests ()
	{
		Console.SetOut(output);
		// These are statics shared by all tests, so a dialog or quit flag left over from one test
		// would carry into the next.
		Menu.isQuit = false;
		Application.platform = RuntimePlatform.Android;
		Application.quitAsked = false;
		PlayerPrefs.SetString("SoundOn", "True");
		// SoundOn is set first because the tests expect Start to rewrite it.
		menu.Start();
	}

	/// <summary>
	/// The stub's GetKeyDown and Button only read these two statics, so a click at (900, 400)
	/// presses whichever Button's Rect contains that point.
	/// </summary>
	private void Frame ( KeyCode key, (float, float)? click  )
	{
		Input.keyDown = key;
		GUI.click = click;
		menu.Update();
		menu.OnGUI();
	}

	private string[] Printed ()
	{
		string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		// Clearing lets the next call return only lines printed since this one.
		output.GetStringBuilder().Clear();
		return lines;
	}

	[Fact]
	public void StartKeepsFalseAndTurnsAnyOtherValueIntoTrue ()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		menu.Start();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		PlayerPrefs.SetString("SoundOn", "false");
		menu.Start();
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void SoundButtonTurnsSoundOffAndOn ()
	{
		Frame(KeyCode.None, (900, 560));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Frame(KeyCode.None, (900, 560));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void PlayClicksShowsTheIndicatorAndThenLoadsCarSelection ()
	{
		Frame(KeyCode.None, (900, 400));
		Assert.Equal(new[] { "PlayOneShot 2", "SetActivityIndicatorStyle Large", "StartActivityIndicator", "LoadLevel Car Selection" }, Printed());
		PlayerPrefs.SetString("SoundOn", "False");
		Frame(KeyCode.None, (900, 400));
		Assert.Equal(new[] { "SetActivityIndicatorStyle Large", "StartActivityIndicator", "LoadLevel Car Selection" }, Printed());
	}

	[Fact]
	public void StoreButtonsOpenTheirAddressesButNotInTheEditor ()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Frame(KeyCode.None, (100, 400));
		Frame(KeyCode.None, (100, 560));
		// In the editor both clicks print nothing, so only the first two URLs appear.
		Application.platform = RuntimePlatform.WindowsEditor;
		Frame(KeyCode.None, (100, 400));
		Frame(KeyCode.None, (100, 560));
		Assert.Equal(new[] { "OpenURL https://play.google.com/store/apps/developer?id=ExampleStudio", "OpenURL https://play.google.com/store/apps/details?id=com.example.car.parking" }, Printed());
	}

	[Fact]
	public void EscapeOpensTheQuitDialogAndNoOrASecondEscapeClosesIt ()
	{
		Frame(KeyCode.Escape, null);
		Assert.True(Menu.isQuit);
		Frame(KeyCode.None, (900, 400));
		// While the dialog is open, the Play click at (900, 400) prints nothing.
		Assert.Empty(Printed());
		Frame(KeyCode.None, (800, 480));
		Assert.False(Menu.isQuit);
		Frame(KeyCode.Escape, null);
		Frame(KeyCode.Escape, null);
		Assert.False(Menu.isQuit);
	}

	[Fact]
	public void QuitInTheDialogAsksTheEngineToQuit ()
	{
		Frame(KeyCode.Escape, null);
		Frame(KeyCode.None, (400, 480));
		Assert.True(Application.quitAsked);
	}
}
