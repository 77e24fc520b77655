// Stand-in for the runtime library that src/_SmallBasicProgram.cs is written against: only the
// members it calls, on Windows Forms. Sound.Play stands in for the sound device.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
	public delegate void SmallBasicCallback();

	public struct Primitive {
		private readonly string text;
		private Primitive(string text) { this.text = text; }
		public static implicit operator Primitive(string text) => new Primitive(text);
		public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);
		public override string ToString() => text ?? "";
		private bool IsNumber(out double number) => double.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		internal double Number => IsNumber(out double number) ? number : 0;
		public static bool ConvertToBoolean(Primitive value) => value.ToString() == "True";
		public static Primitive op_And(Primitive a, Primitive b) => (ConvertToBoolean(a) && ConvertToBoolean(b)).ToString();
		public static Primitive operator ==(Primitive a, Primitive b) => (a.ToString() == b.ToString()).ToString();
		public static Primitive operator !=(Primitive a, Primitive b) => (a.ToString() != b.ToString()).ToString();
		public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber(out double x) && b.IsNumber(out double y) ? x + y : (Primitive)(a.ToString() + b.ToString());
		public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;
		public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;
		public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;
	}

	public static class GraphicsWindow {
		internal static readonly Form Window = new Form();
		public static void Show() => Window.Show();
		public static Primitive BackgroundColor { set => Window.BackColor = ColorTranslator.FromHtml(value.ToString()); }
		public static Primitive Title { set => Window.Text = value.ToString(); }
	}

	public static class Shapes {
		/// <summary>
		/// This returns nothing, unlike the library's Shapes.AddImage, which returns the name of
		/// the new shape.
		/// </summary>
		public static void AddImage(Primitive imageName) {
			try {
				var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imageName.ToString())));
				GraphicsWindow.Window.Controls.Add(new Panel { BackgroundImage = image, Size = image.Size });
			} catch (Exception) {
				// Where the file can't be read there is no image, and the program runs on.
			}
		}
	}

	public static class Controls {
		private static int buttons;
		public static event SmallBasicCallback ButtonClicked;
		public static Primitive LastClickedButton { get; private set; }
		public static Primitive AddButton(Primitive caption, Primitive left, Primitive top) {
			string name = "Button" + ++buttons;
			var button = new Button { Name = name, Text = caption.ToString(), Left = (int)left.Number, Top = (int)top.Number, BackColor = SystemColors.Control };
			button.Click += (sender, e) => { LastClickedButton = name; ButtonClicked?.Invoke(); };
			GraphicsWindow.Window.Controls.Add(button);
			button.BringToFront();
			return name;
		}
	}

	public static class TextWindow {
		private static bool used;
		public static void WriteLine(Primitive data) { used = true; Console.WriteLine(data); }
		public static Primitive Read() { used = true; return Console.ReadLine(); }
		public static void PauseIfVisible() { if (used) Console.ReadKey(true); }
	}

	public static class Sound {
		/// <summary>
		/// This only writes the path to standard error, where the library's Sound.Play plays the
		/// audio file; the tests read that line to check which sound was asked for.
		/// </summary>
		public static void Play(Primitive filePath) => Console.Error.WriteLine("Sound.Play: " + filePath.ToString());
	}
}

namespace Microsoft.SmallBasic.Library.Internal {
	public static class SmallBasicApplication {
		public static void BeginProgram() { }
		// Runs the graphics window until it is closed.
		public static void EndProgram() => Application.Run(GraphicsWindow.Window);
	}
}
