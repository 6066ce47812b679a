/*
 * Sends a fixed sequence of values to subscribers from a worker thread. AddSubscriber and
 * DataReadyEvent both add handlers to one delegate. Start runs MeasureFunc on the thread made in
 * the constructor, and Stop aborts that thread.
 */
using System.Threading;


namespace MassTools.NetworkAwareness.AvailableBW
{
	/// <summary>
	/// Summary description for AvailableBW.
	/// </summary>
	public class AvailableBW : MassTool
	{
		private MassToolDataReadyEventHandler m_toolDataReadyEventHandler;
		private Thread m_toolThread;

		public int m_PacketSize;

		/// <summary>
		/// Constructor.
		/// </summary>
		public AvailableBW() 
		{
			// The thread is built once here, so MeasureFunc runs on it when Start is called, not
			// on the caller's thread.
			m_toolThread = new Thread(new ThreadStart(MeasureFunc));
		}

		// START - implementation of the MassTool's class methods
		public override bool Start()
		{

			m_toolThread.Start();
			return true;
		}

		public override bool Stop()
		{
			
			m_toolThread.Abort();
			return true;
		}
		// END - implementation of the MassTool's class methods

		public void AddSubscriber(MassToolDataReadyEventHandler handler)
		{
			m_toolDataReadyEventHandler+=handler;
		}


		public void SetPacketSize(int n) 
		{
			m_PacketSize = n;
		}
		public void SetPacketNum(int n) 
		{
			
		}
		public void SetInterval(int n) 
		{
		}

		
		/// <summary>
		/// Add and remove change the same delegate that AddSubscriber extends, so handlers added
		/// either way get every value.
		/// </summary>
		public event MassToolDataReadyEventHandler DataReadyEvent
		{
			add
			{
				lock(this)
				{
					m_toolDataReadyEventHandler+=value;
				}
			}
			remove
			{
				lock(this)
				{
					m_toolDataReadyEventHandler-=value;
				}
			}
		}

		/// <summary>
		/// Raises ten events alternating 5 and 20 and sleeps 2000 ms after each, so one run lasts
		/// about 20 seconds.
		/// </summary>
		public void MeasureFunc() 
		{
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(5));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(20));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(5));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(20));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(5));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(20));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(5));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(20));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(5));
			Thread.Sleep(2000);
			m_toolDataReadyEventHandler(this, new MassToolEventArgs(20));
			Thread.Sleep(2000);
		}
	}
}
