using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Runs the built program as its own process, readings in on standard input, brick calls out.
public class ProgramTests
{
	private static string[] Run(params string[] readings)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll"));
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start))
		{
			process.StandardInput.Write(string.Join("\n", readings) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			Assert.Equal(0, process.ExitCode);
			return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}
	}

	// Calibration goes on while the average of the B and c counts is below 210.
	[Fact]
	public void CalibrationStopsWhenTheAverageCountReaches210()
	{
		string[] expected =
		{
			"Motor.GetCount B", "Motor.GetCount c", "Sensor.ReadPercent 2", "Sensor.ReadPercent 3", "Motor.StartSync BC 20 20",
			"Motor.GetCount B", "Motor.GetCount c", "Motor.Stop BC true",
		};
		Assert.Equal(expected, Run("200", "219", "50", "50", "200", "220"));
	}

	// A raw reading on port 1 below 300 shows 2, anything else 1.
	[Theory]
	[InlineData("299", "2")]
	[InlineData("300", "1")]
	public void Port1ChoosesWhatTheLcdShows(string raw, string shown)
	{
		string[] expected =
		{
			"Motor.GetCount B", "Motor.GetCount c", "Motor.Stop BC true", "Sensor.ReadRawValue 1 0",
			"LCD.Clear", "LCD.Text 1 20 20 2 " + shown, "Motor.Move BC 20 100 true",
		};
		Assert.Equal(expected, Run("210", "210", raw));
	}

	// Port 2 calibrated from 20 to 70 and port 3 from 30 to 80; a calibration that saw one value
	// on each divides by zero, which gives 0.
	[Theory]
	[InlineData("70", "30", "20", "80", "69.4", "84.6")]
	[InlineData("50", "50", "50", "50", "77", "77")]
	public void LineFollowingSteersByTheScaledDifference(string first2, string first3, string second2, string second3, string powerC, string powerB)
	{
		string[] lines = Run("0", "0", first2, first3, "100", "120", second2, second3, "200", "220", "250", "45", "35");
		Assert.Equal(new[] { "Motor.StartPower C " + powerC, "Motor.StartPower B " + powerB }, lines[^2..]);
	}
}
