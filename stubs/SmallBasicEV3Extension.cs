// Stand-in for the EV3 extension and the brick behind it: each call is one line on standard
// output, and each reading is the next line of standard input.
namespace SmallBasicEV3Extension
{
	using System;
	using Microsoft.SmallBasic.Library;

	public static class Motor
	{
		public static Primitive GetCount(Primitive ports)
		{
			return Brick.Read("Motor.GetCount", ports);
		}

		public static void StartSync(Primitive ports, Primitive speed1, Primitive speed2)
		{
			Brick.Call("Motor.StartSync", ports, speed1, speed2);
		}

		public static void Stop(Primitive ports, Primitive brake)
		{
			Brick.Call("Motor.Stop", ports, brake);
		}

		public static void Move(Primitive ports, Primitive speed, Primitive degrees, Primitive brake)
		{
			Brick.Call("Motor.Move", ports, speed, degrees, brake);
		}

		public static void StartPower(Primitive ports, Primitive power)
		{
			Brick.Call("Motor.StartPower", ports, power);
		}
	}

	public static class Sensor
	{
		public static Primitive ReadPercent(Primitive port)
		{
			return Brick.Read("Sensor.ReadPercent", port);
		}

		public static Primitive ReadRawValue(Primitive port, Primitive index)
		{
			return Brick.Read("Sensor.ReadRawValue", port, index);
		}
	}

	public static class LCD
	{
		public static void Clear()
		{
			Brick.Call("LCD.Clear");
		}

		public static void Text(Primitive color, Primitive x, Primitive y, Primitive font, Primitive text)
		{
			Brick.Call("LCD.Text", color, x, y, font, text);
		}
	}

	// The brick: calls out on standard output, readings in on standard input.
	internal static class Brick
	{
		internal static void Call(string name, params Primitive[] arguments)
		{
			Console.WriteLine(name + (arguments.Length > 0 ? " " + string.Join(" ", arguments) : ""));
		}

		// The reading comes first: when standard input ends, the brick is off, so the call is not
		// made and the program ends.
		internal static Primitive Read(string name, params Primitive[] arguments)
		{
			string reading = Console.ReadLine();
			if (reading == null)
			{
				Environment.Exit(0);
			}
			Call(name, arguments);
			return (Primitive)reading;
		}
	}
}
