/*
 * Checks that an AvailableBW tool gives the same readings, 5 then 20, to handlers added through
 * AddSubscriber and through DataReadyEvent, and none to a handler removed before Start.
 */
using System.Collections.Generic;
using System.Threading;
using MassTools;
using MassTools.NetworkAwareness.AvailableBW;
using Xunit;

public class AvailableBWTest
{
	[Fact]
	public void SubscribersGetReadingsUntilStop()
	{
		AvailableBW tool = new AvailableBW();
		List<int> added = new List<int>(), evented = new List<int>(), removed = new List<int>();
		MassToolDataReadyEventHandler remove = (s, e) => removed.Add(e.m_Value);
		tool.AddSubscriber((s, e) => added.Add(e.m_Value));
		tool.DataReadyEvent += (s, e) => evented.Add(e.m_Value);
		tool.DataReadyEvent += remove;
		// Removing right after adding means Assert.Empty(removed) checks that -= detaches it.
		tool.DataReadyEvent -= remove;
		Assert.True(tool.Start());
		Thread.Sleep(3000);
		Assert.True(tool.Stop());
		Thread.Sleep(2000);
		Assert.Equal(new[] { 5, 20 }, added);
		Assert.Equal(new[] { 5, 20 }, evented);
		Assert.Empty(removed);
	}
}
