// Stand-in for the part of Unity's UnityEngine that the game's scripts call. No engine or renderer is rebuilt:
// what would be drawn, played or loaded is written to standard output, a line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
public string name;
}

public class GameObject : Object {
List<Component> components = new List<Component>();

public T AddComponent<T>() where T : Component, new() {
var component = new T { gameObject = this };
components.Add(component);
return component;
}

public T GetComponent<T>() where T : Component {
return components.OfType<T>().FirstOrDefault();
}

// calls the named method on each component, private ones too, as Unity calls Start and OnGUI
public void SendMessage(string methodName) {
foreach (var component in components) {
// A method that no component has is skipped silently here, where Unity by default logs an error.
component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
}
}
}

public class Component : Object {
public GameObject gameObject;

public T GetComponent<T>() where T : Component {
return gameObject.GetComponent<T>();
}
}

public class MonoBehaviour : Component {
}

public class Texture : Object {
}

public class AudioClip : Object {
}

public class AudioSource : Component {
public void PlayOneShot(AudioClip clip) {
Console.WriteLine("play " + clip.name);
}
}

public struct Vector2 {
public float x;
public float y;

public Vector2(float x, float y) {
this.x = x;
this.y = y;
}
}

// GUI coordinates: pixels, origin top-left
public struct Rect {
public float x;
public float y;
public float width;
public float height;

public Rect(float x, float y, float width, float height) {
this.x = x;
this.y = y;
this.width = width;
this.height = height;
}

public bool Contains(Vector2 point) {
return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

public override string ToString() {
return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}x{3:0.##})", x, y, width, height);
}
}

// the event OnGUI is called for: a click at mousePosition, or none (null)
public class Event {
public static Event current;
public Vector2 mousePosition;
}

public class GUIStyle {
}

public class GUISkin : Object {
public GUIStyle[] customStyles;
}

public static class GUI {
public static GUISkin skin;

public static void DrawTexture(Rect position, Texture image) {
Console.WriteLine("draw " + image.name + " " + position);
}

public static bool Button(Rect position, string text, GUIStyle style) {
Console.WriteLine("button \"" + text + "\" " + position);
return Event.current != null && position.Contains(Event.current.mousePosition);
}
}

// a phone held sideways; turned, it swaps the two
public static class Screen {
/// <summary>
/// Settable here, while in Unity both are read-only.
/// </summary>
public static int width = 800;
public static int height = 480;
}

// the prefs Unity keeps on disk between runs: PlayerPrefs.txt in the working directory, a "key=value" a line
public static class PlayerPrefs {
static Dictionary<string, int> prefs = File.Exists("PlayerPrefs.txt")
? File.ReadAllLines("PlayerPrefs.txt").Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
: new Dictionary<string, int>();

public static int GetInt(string key) {
return prefs.TryGetValue(key, out var value) ? value : 0;
}

/// <summary>
/// Kept in memory only, while Unity writes prefs to disk on quit.
/// </summary>
public static void SetInt(string key, int value) {
prefs[key] = value;
}

public static void DeleteAll() {
prefs.Clear();
}
}

public static class Application {
public static void LoadLevel(string name) {
Console.WriteLine("load \"" + name + "\"");
}
}

}
