// Stand-in for Microsoft's Small Basic library: only the members that src/ calls.
namespace Microsoft.SmallBasic.Library
{
	using System.Globalization;

	// A Small Basic value, held as text.
	public struct Primitive
	{
		private readonly string text;

		private Primitive(string text)
		{
			this.text = text;
		}

		public static explicit operator Primitive(string text)
		{
			return new Primitive(text);
		}

		public static explicit operator Primitive(double number)
		{
			return FromNumber((decimal)number);
		}

		public static Primitive operator +(Primitive a, Primitive b)
		{
			return FromNumber(a.Number + b.Number);
		}

		public static Primitive operator -(Primitive a, Primitive b)
		{
			return FromNumber(a.Number - b.Number);
		}

		public static Primitive operator *(Primitive a, Primitive b)
		{
			return FromNumber(a.Number * b.Number);
		}

		// Dividing by 0 gives 0, as in Small Basic.
		public static Primitive operator /(Primitive a, Primitive b)
		{
			return FromNumber(b.Number == 0 ? 0 : a.Number / b.Number);
		}

		public static Primitive operator <(Primitive a, Primitive b)
		{
			return FromBoolean(a.Number < b.Number);
		}

		public static Primitive operator >(Primitive a, Primitive b)
		{
			return FromBoolean(a.Number > b.Number);
		}

		public static bool ConvertToBoolean(Primitive value)
		{
			return string.Equals(value.text, "true", System.StringComparison.OrdinalIgnoreCase);
		}

		public override string ToString()
		{
			return text;
		}

		// The value as a number; text that is no number counts as 0.
		private decimal Number
		{
			get
			{
				decimal number;
				return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
			}
		}

		// A number written with no trailing zeros.
		private static Primitive FromNumber(decimal number)
		{
			return new Primitive(number.ToString("0.############################", CultureInfo.InvariantCulture));
		}

		private static Primitive FromBoolean(bool value)
		{
			return new Primitive(value ? "True" : "False");
		}
	}

	// The program opens no window, so there is nothing to pause for.
	public static class TextWindow
	{
		public static void PauseIfVisible()
		{
		}
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	// The program opens no window, so its start and end have nothing to do.
	public static class SmallBasicApplication
	{
		public static void BeginProgram()
		{
		}

		public static void EndProgram()
		{
		}
	}
}
