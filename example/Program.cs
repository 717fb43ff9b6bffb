// Does Unity's part for the level-selection screen: builds the object as the scene would, calls Start and OnGUI,
// then turns each line of input, "x y" in screen pixels, into a click, until a level is started.
using System;
using System.Globalization;
using UnityEngine;

public static class example {

// the scene's object, with blank placeholder art, started and drawn once
public static GameObject scene() {
var go = new GameObject();
go.AddComponent<AudioSource>();
var screen = go.AddComponent<levelselection>();
screen.mySkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
screen.locker = new Texture { name = "locker" };
screen.levelback = new Texture { name = "levelback" };
screen.buttonclik = new AudioClip { name = "buttonclik" };
go.SendMessage("Start");
go.SendMessage("OnGUI");
return go;
}

// the screen drawn anew with a click at x, y
public static void click(GameObject go, float x, float y) {
Event.current = new Event { mousePosition = new Vector2(x, y) };
go.SendMessage("OnGUI");
// Cleared so a later OnGUI draws with no click, and GUI.Button then returns false.
Event.current = null;
}

static void Main() {
var go = scene();
string line;
// Ends once a level has started or the input runs out.
while (!menuback.loadbar && (line = Console.ReadLine()) != null) {
Console.WriteLine("click " + line);
var xy = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
// A line with fewer than two numbers throws; the invariant culture takes a dot as the decimal
// point.
click(go, float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
}
}

}
