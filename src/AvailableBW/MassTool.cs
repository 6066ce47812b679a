using System;


namespace MassTools
{
	/// <summary>
	/// A tool that runs its measurement until it is stopped.
	/// </summary>
	public abstract class MassTool
	{
		/// <summary>
		/// AvailableBW always returns true from both.
		/// </summary>
		public abstract bool Start();
		public abstract bool Stop();
	}

	/// <summary>
	/// Called with each reading of a tool.
	/// </summary>
	public delegate void MassToolDataReadyEventHandler(object sender, MassToolEventArgs e);

	/// <summary>
	/// One reading of a tool.
	/// </summary>
	public class MassToolEventArgs : EventArgs
	{
		/// <summary>
		/// The reading itself; AvailableBW sends 5 or 20.
		/// </summary>
		public int m_Value;

		public MassToolEventArgs(int value)
		{
			m_Value = value;
		}
	}
}
