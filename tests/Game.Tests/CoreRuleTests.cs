/*
 * Tests the event core with a probe event and a handler that writes down, in static lists, each
 * event and hook that reaches it. Each test calls BootClean first so entries from earlier tests
 * are gone, then registers handlers, queues events, runs one frame and compares the log. The last
 * test checks the profile-name length rule instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// An event its handlers write down by name.
public class CoreProbeEvent : GameEvent
{
	public string name;

	public CoreProbeEvent(string _name) { name = _name; }
}

// Writes down each event it gets; on "A" it queues "B" at the end and "C" just behind, on "C" it queues "E".
public class CoreProbeHandler : GameEventHandler
{
	/// <summary>
	/// Static, so all probe handlers share these lists; entries read "label:name", "label sim:name"
	/// or hook notes.
	/// </summary>
	public static List<string> log = new List<string>();
	public static List<string> hooks = new List<string>();
	private string label;

	public CoreProbeHandler(int _priority, string _label, bool _simulated) : base(_priority)
	{
		label = _label;
		// Only event types in typeList reach ProcessGameEvent; simulatedTypeList routes simulated
		// events to ProcessSimulatedGameEvent.
		typeList.Add(typeof(CoreProbeEvent));
		if (_simulated)
			simulatedTypeList.Add(typeof(CoreProbeEvent));
	}

	public void ProcessGameEvent(CoreProbeEvent _event)
	{
		log.Add(label + ":" + _event.name);
		if (_event.name == "A")
		{
			// With A then D queued, C goes right after A and B behind D; handling C puts E right
			// after C, giving A, C, E, D, B.
			EventManager.AddEventAtEndOfQueue(new CoreProbeEvent("B"));
			EventManager.AddEvent(new CoreProbeEvent("C"));
		}
		else if (_event.name == "C")
			EventManager.AddEvent(new CoreProbeEvent("E"));
	}

	public void ProcessSimulatedGameEvent(CoreProbeEvent _event)
	{
		log.Add(label + " sim:" + _event.name);
	}

	public override void PreAdditionHook() { hooks.Add(label + " added"); }
	public override void PostRemovalHook() { hooks.Add(label + " removed"); }
}

// The rules of the event core that every job rests on.
public class CoreRuleTests
{
	private static void BootClean()
	{
		StartupTests.Boot();
		CoreProbeHandler.log.Clear();
		CoreProbeHandler.hooks.Clear();
	}

	[Fact]
	public void HandlersRunByPriorityWhateverTheOrderTheyWereAdded()
	{
		BootClean();
		EventManager.AddHandler(new CoreProbeHandler(1000, "panel", false));
		EventManager.AddHandler(new CoreProbeHandler((int)GameEventPriority.Tutorial_level, "tutorial", false));
		EventManager.AddHandler(new CoreProbeHandler(-1, "command", false));
		EventManager.AddEvent(new CoreProbeEvent("X"));
		Engine.RunFrames(1);
		// Added as 1000, tutorial level, -1 but logged from -1 upward, so handlers run by
		// ascending priority whatever the order they were added.
		Assert.Equal(new[] { "command:X", "tutorial:X", "panel:X" }, CoreProbeHandler.log);
	}

	[Fact]
	public void AddEventRunsJustAfterTheEventBeingHandledAndAtEndOfQueueAfterAll()
	{
		BootClean();
		EventManager.AddHandler(new CoreProbeHandler(0, "h", false));
		EventManager.AddEvent(new CoreProbeEvent("A"));
		EventManager.AddEvent(new CoreProbeEvent("D"));
		Engine.RunFrames(1);
		Assert.Equal(new[] { "h:A", "h:C", "h:E", "h:D", "h:B" }, CoreProbeHandler.log);
	}

	[Fact]
	public void SimulatedEventsGoOnlyToTheSimulatedMethodOfHandlersListingThem()
	{
		BootClean();
		EventManager.AddHandler(new CoreProbeHandler(0, "both", true));
		EventManager.AddHandler(new CoreProbeHandler(1, "plain", false));
		EventManager.AddSimulatedEvent(new CoreProbeEvent("S"));
		EventManager.AddEvent(new CoreProbeEvent("N"));
		Engine.RunFrames(1);
		// S reaches only the handler listing simulated types, and only its simulated method.
		Assert.Equal(new[] { "both sim:S", "both:N", "plain:N" }, CoreProbeHandler.log);
	}

	[Fact]
	public void ARemovedHandlerGetsNothingMoreAndABufferedOneNeverGoesLive()
	{
		BootClean();
		CoreProbeHandler live = new CoreProbeHandler(0, "live", false);
		CoreProbeHandler buffered = new CoreProbeHandler(0, "buffered", false);
		EventManager.AddHandler(live);
		EventManager.AddEvent(new CoreProbeEvent("1"));
		Engine.RunFrames(1);

		Assert.True(EventManager.RemoveHandler(live));
		EventManager.AddHandler(buffered);
		// The buffered handler is removed before any frame runs, so its addition hook never shows
		// in hooks.
		Assert.True(EventManager.RemoveHandler(buffered));
		// Removing a handler that was never added returns false.
		Assert.False(EventManager.RemoveHandler(new CoreProbeHandler(0, "never", false)));
		EventManager.AddEvent(new CoreProbeEvent("2"));
		Engine.RunFrames(1);

		Assert.Equal(new[] { "live:1" }, CoreProbeHandler.log);
		Assert.Equal(new[] { "live added", "live removed" }, CoreProbeHandler.hooks);
		Assert.Null(EventManager.GetHandlerByType(typeof(CoreProbeHandler)));
	}

	[Fact]
	public void AProfileNameMustHoldOneToTwentyCharacters()
	{
		// Bounds traced: 0 characters fail, 20 pass, 21 fail.
		Assert.False(FileIO.IsValidFilename(string.Empty));
		Assert.True(FileIO.IsValidFilename(new string('a', 20)));
		Assert.False(FileIO.IsValidFilename(new string('a', 21)));
	}
}
