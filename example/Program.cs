// Example: plays the Unity engine's part to start the menu, one line of standard input a frame.
using System;
using System.Reflection;
using UnityEngine;

Menu menu = new Menu();
foreach (FieldInfo field in typeof(Menu).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
	field.SetValue(menu, Activator.CreateInstance(field.FieldType));
}
menu.Start();
string line;
while (!Application.quitAsked && (line = Console.ReadLine()) != null) {
	string[] tap = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Input.keyDown = line.Trim() == "Escape" ? KeyCode.Escape : KeyCode.None;
	GUI.click = tap.Length == 2 ? (float.Parse(tap[0]), float.Parse(tap[1])) : null;
	menu.Update();
	menu.OnGUI();
	Console.WriteLine("SoundOn " + PlayerPrefs.GetString("SoundOn") + ", quit dialog " + (Menu.isQuit ? "open" : "closed"));
}
