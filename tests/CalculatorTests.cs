using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class CalculatorTests {
	// _Main registers the click handler, so it runs once and all tests share its window.
	private static readonly Form window = Start();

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
		Assert.Equal(new[] { " + ", " - ", " ÷ ", " x " }.Select((caption, i) => caption + " at " + new Point(50, 100 + 30 * i)), buttons);
	}
}
