/// <summary>
/// Drives an EV3 robot on motors B and C forward while recording the darkest and brightest percent
/// readings of sensors 2 and 3. It then picks 1 or 2 from a raw reading of sensor 1, shows that on
/// the LCD, and steers with proportional control on the two rescaled readings. The static fields
/// are shared state: the first loop in _Main fills min1/max1/min2/max2, which sen1 and sen2 need
/// for scaling, and those helpers write s1 and s2 for _Main's steering step.
/// </summary>
internal sealed class _SmallBasicProgram
{
	private static Microsoft.SmallBasic.Library.Primitive v;

	private static Microsoft.SmallBasic.Library.Primitive k;

	private static Microsoft.SmallBasic.Library.Primitive min1;

	private static Microsoft.SmallBasic.Library.Primitive max1;

	private static Microsoft.SmallBasic.Library.Primitive min2;

	private static Microsoft.SmallBasic.Library.Primitive max2;

	private static Microsoft.SmallBasic.Library.Primitive s1;

	private static Microsoft.SmallBasic.Library.Primitive s2;

	private static Microsoft.SmallBasic.Library.Primitive tosun;

	private static Microsoft.SmallBasic.Library.Primitive sun;

	private static Microsoft.SmallBasic.Library.Primitive u;


	internal static void _Main()
	{
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
		// Base power for both motors and the gain applied to the sensor difference in the steering
		// loop.
		v = (Microsoft.SmallBasic.Library.Primitive)77d;
		k = (Microsoft.SmallBasic.Library.Primitive)0.19;
		// Minimums start at 100 and maximums at 0, so the first percent reading replaces both.
		min1 = (Microsoft.SmallBasic.Library.Primitive)100d;
		max1 = (Microsoft.SmallBasic.Library.Primitive)0d;
		min2 = (Microsoft.SmallBasic.Library.Primitive)100d;
		max2 = (Microsoft.SmallBasic.Library.Primitive)0d;
		while (true)
		{
			// Keeps going while the average of the B and c counts is below 210; for example,
			// counts of 200 and 230 average 215 and end the loop.
			if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((SmallBasicEV3Extension.Motor.GetCount((Microsoft.SmallBasic.Library.Primitive)"B") + SmallBasicEV3Extension.Motor.GetCount((Microsoft.SmallBasic.Library.Primitive)"c")) / (Microsoft.SmallBasic.Library.Primitive)2d < (Microsoft.SmallBasic.Library.Primitive)210d)))
			{
				break;
			}
			// Here s1 and s2 hold raw percent readings, while the steering loop later reuses them
			// for rescaled values.
			s1 = SmallBasicEV3Extension.Sensor.ReadPercent((Microsoft.SmallBasic.Library.Primitive)2d);
			s2 = SmallBasicEV3Extension.Sensor.ReadPercent((Microsoft.SmallBasic.Library.Primitive)3d);
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((s1 < min1)))
			{
				min1 = s1;
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((s1 > max1)))
			{
				max1 = s1;
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((s2 < min2)))
			{
				min2 = s2;
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((s2 > max2)))
			{
				max2 = s2;
			}
			// Restarted on every pass, so the motors run at power 20 while calibration continues.
			SmallBasicEV3Extension.Motor.StartSync((Microsoft.SmallBasic.Library.Primitive)"BC", (Microsoft.SmallBasic.Library.Primitive)20d, (Microsoft.SmallBasic.Library.Primitive)20d);
		}
		SmallBasicEV3Extension.Motor.Stop((Microsoft.SmallBasic.Library.Primitive)"BC", (Microsoft.SmallBasic.Library.Primitive)"true");
		// A raw reading below 300 sets sun to 2, and any other reading sets it to 1.
		tosun = SmallBasicEV3Extension.Sensor.ReadRawValue((Microsoft.SmallBasic.Library.Primitive)1d, (Microsoft.SmallBasic.Library.Primitive)0d);
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((tosun < (Microsoft.SmallBasic.Library.Primitive)300d)))
		{
			sun = (Microsoft.SmallBasic.Library.Primitive)2d;
		}
		else
		{
			sun = (Microsoft.SmallBasic.Library.Primitive)1d;
		}
		SmallBasicEV3Extension.LCD.Clear();
		SmallBasicEV3Extension.LCD.Text((Microsoft.SmallBasic.Library.Primitive)1d, (Microsoft.SmallBasic.Library.Primitive)20d, (Microsoft.SmallBasic.Library.Primitive)20d, (Microsoft.SmallBasic.Library.Primitive)2d, sun);
		SmallBasicEV3Extension.Motor.Move((Microsoft.SmallBasic.Library.Primitive)"BC", (Microsoft.SmallBasic.Library.Primitive)20d, (Microsoft.SmallBasic.Library.Primitive)100d, (Microsoft.SmallBasic.Library.Primitive)"true");
		while (true)
		{
			if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)"true"))
			{
				break;
			}
			sen1();
			sen2();
			// When s1 exceeds s2, C slows and B speeds up; for example, s1=60 and s2=40 give u=20
			// and 20*0.19=3.8, so C gets 73.2 and B gets 80.8.
			u = s1 - s2;
			SmallBasicEV3Extension.Motor.StartPower((Microsoft.SmallBasic.Library.Primitive)"C", v - u * k);
			SmallBasicEV3Extension.Motor.StartPower((Microsoft.SmallBasic.Library.Primitive)"B", v + u * k);
		}
		Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
	}

	internal static void sen1()
	{
		// Maps the calibrated range onto 0–100; for example, min1=10, max1=90 and a reading of 50
		// give 100*40/80=50, while readings outside the range fall below 0 or above 100.
		s1 = (Microsoft.SmallBasic.Library.Primitive)100d * (SmallBasicEV3Extension.Sensor.ReadPercent((Microsoft.SmallBasic.Library.Primitive)2d) - min1) / (max1 - min1);
	}

	internal static void sen2()
	{
		// Applies the same scaling as sen1, using sensor 3 and its own limits.
		s2 = (Microsoft.SmallBasic.Library.Primitive)100d * (SmallBasicEV3Extension.Sensor.ReadPercent((Microsoft.SmallBasic.Library.Primitive)3d) - min2) / (max2 - min2);
	}
}
