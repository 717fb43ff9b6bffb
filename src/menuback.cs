using UnityEngine;

/// <summary>
/// Its flag is static, so it stays set until something resets it, as the tests do.
/// </summary>
public class menuback : MonoBehaviour {

// set when a level is started: the menu then shows its loading bar
public static bool loadbar;

}
