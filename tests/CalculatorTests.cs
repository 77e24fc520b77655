/*
 * Runs the calculator's _Main on a background thread and checks its window, its button layout and
 * its console dialogue. Each read or click goes through window.Invoke onto the thread that owns
 * the window. Before a click, standard input, output and error are replaced with strings, so a
 * button's handler reads two scripted answers and its printed lines can be compared exactly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class CalculatorTests {
	// _Main registers the click handler, so it runs once and all tests share its window.
	private static readonly Form window = Start();

	/// <summary>
	/// Polls every 50 ms, since _Main opens the form on its own thread.
	/// </summary>
	private static Form Start() {
		new Thread(_SmallBasicProgram._Main) { IsBackground = true }.Start();
		while (Application.OpenForms.Count == 0) Thread.Sleep(50);
		return Application.OpenForms[0];
	}

	private static T OnWindow<T>(Func<T> read) => (T)window.Invoke(read);

	[Fact]
	public void StartOpensTheBlackCalculatorWindowWithFourButtons() {
		Assert.Equal("calculator", OnWindow(() => window.Text));
		Assert.Equal(Color.Black.ToArgb(), OnWindow(() => window.BackColor.ToArgb()));
		var buttons = OnWindow(() => window.Controls.OfType<Button>().OrderBy(b => b.Top).Select(b => b.Text + " at " + b.Location).ToArray());
		// Sorted by Top, the buttons must stand at x 50 with y 100, 130, 160 and 190.
		Assert.Equal(new[] { " + ", " - ", " ÷ ", " x " }.Select((caption, i) => caption + " at " + new Point(50, 100 + 30 * i)), buttons);
	}

	private const string Ask = "a number betweem 1 and 1000\n";

	// Clicks the button on the window's thread, with the two lines on standard input, and
	// returns what the text window printed.
	private static string Click(string caption, string first, string second) {
		var output = new StringWriter();
		Console.SetIn(new StringReader(first + "\n" + second + "\n"));
		Console.SetOut(output);
		window.Invoke((Action)(() => window.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick()));
		return output.ToString();
	}

	[Theory]
	[InlineData(" + ", "10", "2", "12")]
	[InlineData(" + ", "a", "b", "ba")]
	[InlineData(" - ", "10", "2", "8")]
	[InlineData(" ÷ ", "10", "2", "5")]
	[InlineData(" x ", "10", "2", "20")]
	public void EachButtonAsksTwiceAndPrintsTheResult(string caption, string first, string second, string result) {
		// Text that isn't a number makes + join strings, so "ba" from "a" then "b" shows the
		// second answer is placed first.
		Assert.Equal(Ask + Ask + result + "\n", Click(caption, first, second));
	}

	[Fact]
	public void PlusWithBackslashThenSlashGivesTheJokeReplyAndSound() {
		var error = new StringWriter();
		Console.SetError(error);
		Assert.Equal(Ask + Ask + "/\\\nilluminati confirmed\n", Click(" + ", "\\", "/"));
		Assert.Contains("Sad Violin Melody - Air Horn FULL.mp3", error.ToString());
	}
}
