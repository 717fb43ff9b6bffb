using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// one class: the stand-in's state is static
public class levelselectiontests {

StringWriter screen = new StringWriter();

public levelselectiontests() {
// Static prefs, screen size and flags outlive each test, and prefs may have been read from
// PlayerPrefs.txt, so all are reset first.
PlayerPrefs.DeleteAll();
Screen.width = 800;
Screen.height = 480;
menuback.loadbar = false;
Admob.showInterstitial = false;
Console.SetOut(screen);
}

// what the screen wrote since the last call
string[] drawn() {
var lines = screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
screen.GetStringBuilder().Clear();
return lines;
}

// the place of the n-th level of a page: four a row, three rows
static string place(int n) {
// For level 6, (6-1)%4 = 1 and (6-1)/4 = 1, giving (264, 216, 96x96).
return $"({144 + 120 * ((n - 1) % 4)}, {96 + 120 * ((n - 1) / 4)}, 96x96)";
}

/// <summary>
/// The page in drawing order is the background, the right arrow, the left arrow, the first level,
/// then a locker for each of levels 2 to locks.
/// </summary>
static string[] page(string level1, int locks) {
return new[] { "draw levelback (0, 0, 800x480)", "button \"\" (640, 216, 80x72)", "button \"\" (7.2, 216, 80x72)", level1 }
.Concat(Enumerable.Range(2, locks - 1).Select(n => "draw locker " + place(n))).ToArray();
}

[Fact]
public void the_first_page_shows_level_1_and_locks_the_rest_until_finished() {
var go = example.scene();
Assert.Equal(page("button \"1\" " + place(1), 12), drawn());

PlayerPrefs.SetInt("level 1", 1);
go.SendMessage("OnGUI");
var lines = drawn();
Assert.Contains("button \"2\" " + place(2), lines);
Assert.DoesNotContain("draw locker " + place(2), lines);

// the phone turned upright: the page fills the new screen
Screen.width = 480;
Screen.height = 800;
go.SendMessage("OnGUI");
Assert.Contains("draw levelback (0, 0, 480x800)", drawn());
}

[Fact]
public void the_arrows_turn_the_pages_round() {
var go = example.scene();
drawn();
example.click(go, 680, 250);
Assert.Equal(page("draw locker " + place(1), 12), drawn());
example.click(go, 680, 250);
// The third page has six levels, and one more forward click wraps back to the first.
Assert.Equal(page("draw locker " + place(1), 6), drawn());
example.click(go, 680, 250);
Assert.Equal(page("button \"1\" " + place(1), 12), drawn());
// Going backward from the first page wraps to the third.
example.click(go, 40, 250);
Assert.Equal(page("draw locker " + place(1), 6), drawn());
}

[Fact]
public void a_click_on_an_open_level_starts_it_and_on_a_locked_one_nothing() {
var go = example.scene();
// This point is inside level 2's place, which is locked on a fresh screen.
example.click(go, 300, 140);
Assert.DoesNotContain(drawn(), l => l.StartsWith("load") || l.StartsWith("play"));
Assert.False(menuback.loadbar || Admob.showInterstitial);

example.click(go, 190, 140);
var lines = drawn();
Assert.Contains("load \"level 1\"", lines);
Assert.Contains("play buttonclik", lines);
Assert.True(menuback.loadbar);
Assert.True(Admob.showInterstitial);
}

// a level on page 2 or 3 opens by the previous level's key
[Theory]
[InlineData("level 12", 680, "level 13")]
[InlineData("level 24", 40, "level 25")]
public void the_first_level_of_a_later_page_opens_by_the_last_of_the_page_before(string finished, float arrow, string level) {
PlayerPrefs.SetInt(finished, 1);
var go = example.scene();
// One forward click reaches page 2, and one backward click wraps to page 3.
example.click(go, arrow, 250);
example.click(go, 190, 140);
Assert.Contains($"load \"{level}\"", drawn());
}

}
