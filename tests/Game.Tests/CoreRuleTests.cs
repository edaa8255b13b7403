using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// An event with one constructor for each way InstanceBuilder must choose.
public class CoreProbeEvent : GameEvent
{
	public string name = "none";
	public float scale;
	public GameEvent cause;

	public CoreProbeEvent() { }
	public CoreProbeEvent(string _name) { name = _name; }
	public CoreProbeEvent(int _count, float _scale) { name = "scaled"; scale = _scale; }
	public CoreProbeEvent(int _count, string _name) { name = "named " + _name; }
	public CoreProbeEvent(GameEvent _cause) { name = "caused"; cause = _cause; }
}

// Writes down each event it gets; on "A" it queues "B" at the end and "C" just behind, on "C" it queues "E".
public class CoreProbeHandler : GameEventHandler
{
	public static List<string> log = new List<string>();
	public static List<string> hooks = new List<string>();
	private string label;

	public CoreProbeHandler(int _priority, string _label, bool _simulated) : base(_priority)
	{
		label = _label;
		typeList.Add(typeof(CoreProbeEvent));
		if (_simulated)
			simulatedTypeList.Add(typeof(CoreProbeEvent));
	}

	public void ProcessGameEvent(CoreProbeEvent _event)
	{
		log.Add(label + ":" + _event.name);
		if (_event.name == "A")
		{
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

// The rules of the event core, the interface framework and the text table that every job rests on.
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
		Assert.True(EventManager.RemoveHandler(buffered));
		Assert.False(EventManager.RemoveHandler(new CoreProbeHandler(0, "never", false)));
		EventManager.AddEvent(new CoreProbeEvent("2"));
		Engine.RunFrames(1);

		Assert.Equal(new[] { "live:1" }, CoreProbeHandler.log);
		Assert.Equal(new[] { "live added", "live removed" }, CoreProbeHandler.hooks);
		Assert.Null(EventManager.GetHandlerByType(typeof(CoreProbeHandler)));
	}

	[Fact]
	public void InstanceBuilderChoosesTheConstructorThatFitsOrThrows()
	{
		Assert.Equal("none", ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent))).name);
		Assert.Equal("none", ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), null)).name);
		Assert.Equal("x", ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), "x")).name);

		// An int fits a float parameter; a null fits only the reference-typed one.
		CoreProbeEvent scaled = (CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), 1, 2);
		Assert.Equal("scaled", scaled.name);
		Assert.Equal(2f, scaled.scale);
		Assert.Equal("named ", ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), 1, null)).name);

		// A subclass fits its base type's parameter, and not a string one.
		CoreProbeEvent inner = new CoreProbeEvent("inner");
		Assert.Same(inner, ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), inner)).cause);

		// Arguments stored as one object[] (quests, buttons) are spread over the parameters.
		Assert.Equal("scaled", ((CoreProbeEvent)InstanceBuilder.Build(typeof(CoreProbeEvent), (object)new object[] { 1, 2f })).name);

		Assert.Throws<MissingMethodException>(() => InstanceBuilder.Build(typeof(CoreProbeEvent), true));
		Assert.Throws<MissingMethodException>(() => InstanceBuilder.Build(typeof(CoreProbeEvent), "x", "y", "z"));
	}

	[Fact]
	public void APressFiresClickEventsAReleaseFiresReleaseEventsAndADisabledButtonNothing()
	{
		BootClean();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 64, 64, 2f, 2f);
		ButtonBase button = ButtonBase.CreateNew(2f, 2f, sprite);
		button.transform.position = new Vector3(13.34f, 9.97f, -10f);
		button.PlaySounds = false;
		button.AddEvent(InputEventType.MouseClick, typeof(CoreProbeEvent), "press");
		button.AddEvent(InputEventType.MouseRelease, typeof(CoreProbeEvent), 1, 2);
		EventManager.AddHandler(new CoreProbeHandler(0, "h", false));
		Engine.RunFrames(2);

		Input.SetMousePosition(400, 300);
		Engine.RunFrame();
		Input.SetMouseButton(0, true);
		Engine.RunFrame();
		Assert.Equal(new[] { "h:press" }, CoreProbeHandler.log);
		Input.SetMouseButton(0, false);
		Engine.RunFrame();
		Assert.Equal(new[] { "h:press", "h:scaled" }, CoreProbeHandler.log);

		button.ButtonEnabled = false;
		GameHost.Click(400, 300, 0);
		Engine.RunFrames(2);
		Assert.Equal(2, CoreProbeHandler.log.Count);
		Assert.Equal(button.disabledSprite, button.currentSprite);
	}

	[Fact]
	public void TheTextTableWrapsAtTheWidthKeepsMarkersWholeAndParsesColours()
	{
		StartupTests.Boot();
		TextManager text = TextManager.getTextManager();
		Assert.Equal(string.Empty, text.GetText("CoreTests_NoSuchKey"));

		// Room for 12 characters of the default 16-point font (8 pixels each, 30 a unit); markers take none.
		List<string> lines = text.GetWrappedStrings("!#0.24,0.12,0#!alpha beta gamma!#w#! delta\nend", 12 * 8 / 30f + 0.01f, null);
		Assert.Equal(new[] { "!#0.24,0.12,0#!alpha beta", "gamma!#w#! delta", "end" }, lines);

		Assert.Equal(Color.white, text.ParseColor("w"));
		Assert.Equal(TextManager.DefaultTextColour, text.ParseColor("0.24,0.12,0"));
		Assert.Equal(new Color(1f, 0.5f, 0f, 0.25f), text.ParseColor("1,0.5,0,0.25"));
		Assert.Equal(Color.white, text.ParseColor("1,x,0"));
	}

	[Fact]
	public void AProfileNameMustHoldOneToTwentyCharacters()
	{
		Assert.False(FileIO.IsValidFilename(string.Empty));
		Assert.True(FileIO.IsValidFilename(new string('a', 20)));
		Assert.False(FileIO.IsValidFilename(new string('a', 21)));
	}
}
