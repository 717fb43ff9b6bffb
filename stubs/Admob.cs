// Stand-in for the AdMob ad plug-in's Admob script: only the flag the game sets to ask for a full-screen ad. No ad service is rebuilt.
public class Admob {

public static bool showInterstitial;

}
