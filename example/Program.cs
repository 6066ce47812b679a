using System;
using MassTools;
using MassTools.NetworkAwareness.AvailableBW;

/// <summary>
/// Hosts an AvailableBW tool and prints its readings until Enter.
/// </summary>
class Program
{
	static void Main()
	{
		AvailableBW tool = new AvailableBW();
		// OnDataReady runs on the tool's own thread while Main waits for Enter.
		tool.DataReadyEvent += new MassToolDataReadyEventHandler(OnDataReady);
		tool.Start();
		Console.ReadLine();
		tool.Stop();
	}

	static void OnDataReady(object sender, MassToolEventArgs e)
	{
		Console.WriteLine("Available bandwidth: " + e.m_Value);
	}
}
