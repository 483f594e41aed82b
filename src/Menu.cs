/*
 * Draws a full-screen main menu and a quit confirmation screen, and keeps a sound on/off setting
 * in the "SoundOn" player preference. Start normalizes that preference. Update flips the shared
 * static isQuit flag when Escape is pressed. OnGUI reads both values on every GUI pass to choose
 * which screen and which sound button style to draw. Button clicks play a one-shot click sound
 * only while the preference reads "True".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Menu : MonoBehaviour
{
	private Texture2D mainMenuBtnBG;

	public GUIStyle PlayBtn;

	public GUIStyle musicOnText;

	public GUIStyle musicOffText;

	public GUIStyle texShare;

	public GUIStyle texApp;

	public GUIStyle texSoundOn;

	public GUIStyle texSoundOff;

	public Texture bgQuit;

	public Texture2D texBG;

	public GUIStyle texQuit;

	public GUIStyle texNo;

	public Texture texMenu;

	public AudioClip buttonClick;

	/// <summary>
	/// Static, so every Menu instance reads and writes the same flag; true shows the quit screen
	/// instead of the main buttons.
	/// </summary>
	[NonSerialized]
	public static bool isQuit;

	public GUISkin mySkin;

	public AudioClip MenuAudio;

	static Menu ()
	{
		isQuit = false;
	}

	public virtual void Start ()
	{
		// Any stored value other than "False", including a missing key, is rewritten as "True", so
		// later checks only need to compare against "True".
		if (PlayerPrefs.GetString("SoundOn") == "False") {
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else {
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	public virtual void OnEnable ()
	{
	}

	public virtual void OnApplicationPause ( bool paused  )
	{
	}

	public virtual void Update ()
	{
		// The first Escape press opens the quit screen and a second press closes it.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			isQuit = !isQuit;
		}
	}

	public virtual void OnGUI ()
	{
		// The menu background is drawn first on each pass, under both screens.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texMenu);
		if (!isQuit) {
			// Both sound styles share one rectangle; at 1000x500 it sits at x 650, y 365 with size
			// 280x65. A click flips the stored preference, and the other style is drawn on the
			// next pass.
			if (PlayerPrefs.GetString("SoundOn") == "True") {
				if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.73f, Screen.width * 0.28f, Screen.height * 0.13f), string.Empty, texSoundOn)) {
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			}
			else if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.73f, Screen.width * 0.28f, Screen.height * 0.13f), string.Empty, texSoundOff)) {
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.Save();
			}
			if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.52f, Screen.width * 0.28f, Screen.height * 0.13f), string.Empty, PlayBtn)) {
				if (PlayerPrefs.GetString("SoundOn") == "True") {
					audio.PlayOneShot(buttonClick, 2);
				}
				// The coroutine starts the activity indicator before the scene switch is
				// requested.
				StartCoroutine(Load());
				Application.LoadLevel("Car Selection");
			}
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.52f, Screen.width * 0.3f, Screen.height * 0.13f), string.Empty, texApp)) {
				if (PlayerPrefs.GetString("SoundOn") == "True") {
					audio.PlayOneShot(buttonClick, 2);
				}
				// Store pages are opened only when not running in the Windows editor.
				if (Application.platform != RuntimePlatform.WindowsEditor) {
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
				}
			}
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.73f, Screen.width * 0.3f, Screen.height * 0.13f), string.Empty, texShare)) {
				if (PlayerPrefs.GetString("SoundOn") == "True") {
					audio.PlayOneShot(buttonClick, 2);
				}
				if (Application.platform != RuntimePlatform.WindowsEditor) {
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.car.parking");
				}
			}
		}
		else {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), bgQuit);
			// Quit sits at 27% of the width and 60% of the height (0.3 plus 0.3 of the screen
			// height).
			if (GUI.Button(new Rect(Screen.width * 0.27f, Screen.height * 0.3f + Screen.height * 0.3f, Screen.width * 0.13f, Screen.height * 0.13f), string.Empty, texQuit)) {
				Application.Quit();
			}
			// No shares that row at 60% of the width and only clears isQuit, which returns the
			// menu to the main buttons.
			if (GUI.Button(new Rect(Screen.width * 0.3f + Screen.width * 0.3f, Screen.height * 0.3f + Screen.height * 0.3f, Screen.width * 0.13f, Screen.height * 0.13f), string.Empty, texNo)) {
				isQuit = false;
			}
		}
	}

	public virtual void LoadMyResources ()
	{
	}

	public virtual IEnumerator Load ()
	{
		// Shows a large activity indicator; the coroutine then yields once for zero seconds and
		// ends.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	public virtual void Main ()
	{
	}
}
