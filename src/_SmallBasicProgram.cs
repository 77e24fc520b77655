/*
 * Shows a black graphics window with a background image and four operator buttons, then attaches
 * one click handler that runs the chosen arithmetic in the text window. _Main creates the buttons
 * and keeps the names AddButton returns in static fields. onbuttonclicked compares the last
 * clicked button with those fields to pick one operation. Each operation prompts twice, storing
 * the first entry in number and the second in num, and prints the result. Every click overwrites
 * number and num, so nothing carries over between clicks.
 */
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram {
	private static Microsoft.SmallBasic.Library.Primitive imagepath;
	private static Microsoft.SmallBasic.Library.Primitive add;
	private static Microsoft.SmallBasic.Library.Primitive minus;
	private static Microsoft.SmallBasic.Library.Primitive divide;
	private static Microsoft.SmallBasic.Library.Primitive times;
	/// <summary>
	/// Holds the name of the last clicked button, which is compared by value against the four
	/// stored button names.
	/// </summary>
	private static Microsoft.SmallBasic.Library.Primitive buttonclicked;
	/// <summary>
	/// number always holds the first entry of a prompt pair and num the second, which decides the
	/// operand order for minus and divide.
	/// </summary>
	private static Microsoft.SmallBasic.Library.Primitive number;
	private static Microsoft.SmallBasic.Library.Primitive num;
	internal static void _Main() {
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
		Microsoft.SmallBasic.Library.GraphicsWindow.Show();
		Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"black";
		Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"calculator";
		Microsoft.SmallBasic.Library.Sound.Play((Microsoft.SmallBasic.Library.Primitive)"\\\\files.example\\user01\\My Music\\elements_64kb.mp3");
		imagepath = (Microsoft.SmallBasic.Library.Primitive)"\\\\files.example\\user01\\My Pictures\\Excellent-awesome-desktop-backgrounds-550x309.jpg";
		Microsoft.SmallBasic.Library.Shapes.AddImage(imagepath);
		// All four buttons sit at x 50 and step down by 30 pixels, from y 100 to y 190. Their
		// returned names are kept so the handler can tell the buttons apart.
		add = Microsoft.SmallBasic.Library.Controls.AddButton((Microsoft.SmallBasic.Library.Primitive)" + ", (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)100d);
		minus = Microsoft.SmallBasic.Library.Controls.AddButton((Microsoft.SmallBasic.Library.Primitive)" - ", (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)130d);
		divide = Microsoft.SmallBasic.Library.Controls.AddButton((Microsoft.SmallBasic.Library.Primitive)" ÷ ", (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)160d);
		times = Microsoft.SmallBasic.Library.Controls.AddButton((Microsoft.SmallBasic.Library.Primitive)" x ", (Microsoft.SmallBasic.Library.Primitive)50d, (Microsoft.SmallBasic.Library.Primitive)190d);
		// One handler serves every button, so the handler itself has to work out which button
		// fired.
		Microsoft.SmallBasic.Library.Controls.ButtonClicked += onbuttonclicked;
		Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
	}
	internal static void onbuttonclicked() {
		// LastClickedButton is read again before each test. Because the four stored names differ,
		// at most one block runs per click.
		buttonclicked = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == add)) {
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			number = Microsoft.SmallBasic.Library.TextWindow.Read();
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			num = Microsoft.SmallBasic.Library.TextWindow.Read();
			// Prints the two entries combined with +, so entering 3 then 4 prints 7.
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(num + number);
			// Runs only when the first entry is a backslash and the second a forward slash. The
			// combined value has already been printed above, so the message and the sound follow
			// it.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(num == (Microsoft.SmallBasic.Library.Primitive)"/", number == (Microsoft.SmallBasic.Library.Primitive)"\\"))) {
				Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"illuminati confirmed");
				Microsoft.SmallBasic.Library.Sound.Play((Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\user01\\Downloads\\Sad Violin Melody - Air Horn FULL.mp3");
			}
		}
		buttonclicked = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == minus)) {
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			number = Microsoft.SmallBasic.Library.TextWindow.Read();
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			num = Microsoft.SmallBasic.Library.TextWindow.Read();
			// Unlike the add and times blocks, the operands here are used in the order they were
			// entered.
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(number - num);
		}
		buttonclicked = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == divide)) {
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			number = Microsoft.SmallBasic.Library.TextWindow.Read();
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			num = Microsoft.SmallBasic.Library.TextWindow.Read();
			// The first entered value is divided by the second, as subtraction above takes the
			// first minus the second. With 10 then 2, divide prints 5 and minus prints 8.
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(number / num);
		}
		buttonclicked = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == times)) {
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			number = Microsoft.SmallBasic.Library.TextWindow.Read();
			Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"a number betweem 1 and 1000");
			num = Microsoft.SmallBasic.Library.TextWindow.Read();
			// Multiplication does not depend on operand order, so using num before number gives
			// the same product. Entering 3 then 4 prints 12.
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(num * number);
		}
	}
}
