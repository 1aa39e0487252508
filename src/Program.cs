// The start: C# needs a Main, and the compiled program names its entry _Main.
internal static class Program
{
	private static void Main()
	{
		_SmallBasicProgram._Main();
	}
}
