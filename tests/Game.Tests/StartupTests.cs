using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The startup jobs, through the host's start and the buttons a player presses.
public class StartupTests
{
	// The profiles' folder, as the game's FileIO names it.
	public static readonly string Saves = Path.GetDirectoryName(GameFile("GetProfileInfo_Android_Default", "default")) + "/";

	// A file the game's FileIO names (its path methods are private).
	internal static string GameFile(string _method, params object[] _args)
	{
		MethodInfo method = typeof(FileIO).GetMethod(_method, BindingFlags.NonPublic | BindingFlags.Instance, null, Array.ConvertAll(_args, _a => _a.GetType()), null);
		return ((FileInfo)method.Invoke(new FileIO(), _args)).FullName;
	}

	// The profiles' folder put aside, as on a machine with no profile yet, and put back when disposed
	// (once the saves still being written are done).
	internal class SavesAside : IDisposable
	{
		static readonly string aside = Saves.TrimEnd('/') + ".aside";

		internal SavesAside()
		{
			if (Directory.Exists(Saves))
				Directory.Move(Saves, aside);
		}

		public void Dispose()
		{
			for (int i = 0; i < 100 && InfoCarrier.GetInfoCarrier().IsSaving; i++)
			{
				System.Threading.Thread.Sleep(20);
				Engine.RunFrames(1);
			}
			if (Directory.Exists(Saves))
				Directory.Delete(Saves, true);
			if (Directory.Exists(aside))
				Directory.Move(aside, Saves);
		}
	}

	static bool seeded;

	// A start of the program. On a machine with no profile yet the game opens on the new-profile
	// screen and gives that first profile the basic tutorial; the tests play as a player who has one,
	// so such a first profile is made once.
	internal static void Boot()
	{
		GameHost.Start();
		Engine.RunFrames(30);
		if (!seeded)
		{
			seeded = true;
			if (!Shows("Change profile") && Shows("New profile name"))
			{
				GameHost.Execute("type First");
				GameHost.Press("New profile");
				Engine.RunFrames(30);
				Boot();
			}
		}
	}

	internal static bool Shows(string _text)
	{
		return GameHost.ScreenLines().Any(_line => _line.StartsWith(_text + " @"));
	}

	internal static void Press(string _text)
	{
		Assert.True(GameHost.Press(_text), "no button shows " + _text);
		Engine.RunFrames(10);
	}

	// Change profile, New profile, type the name, New profile.
	internal static void CreateProfile(string _name)
	{
		if (FileIO.IsValidFilename(_name) && File.Exists(Saves + _name + ".sav"))
		{
			File.Delete(Saves + _name + ".sav");
		}
		Boot();
		Press("Change profile");
		Press("New profile");
		GameHost.Execute("type " + _name);
		Assert.True(GameHost.Press("New profile"));
	}

	[Fact]
	public void ANewProfileIsSavedAndLeavesForTheKingdom()
	{
		CreateProfile("TestNew");
		Assert.Equal("KingdomScene", Application.loadedLevelName);
		Assert.True(File.Exists(Saves + "TestNew.sav"));
	}

	[Fact]
	public void AnInvalidNameIsRefused()
	{
		CreateProfile("bad/name");
		Assert.Equal("StartupScene", Application.loadedLevelName);
		Assert.Equal(StartupScreenStates.profile_create_invalidName, StartupManager.CurrentState);
	}

	// The view's Delete asks first: Cancel keeps the profile, the delete panel's own Delete deletes it.
	[Fact]
	public void AProfileIsChosenViewedAndDeleted()
	{
		CreateProfile("AAView");
		Boot();
		Press("Change profile");
		Press("AAView");
		Assert.Equal(StartupScreenStates.profile_choose_view, StartupManager.CurrentState);
		Press("Delete");
		Assert.Equal(StartupScreenStates.profile_delete, StartupManager.CurrentState);
		Assert.True(Shows("Delete this profile? This | cannot be undone."));
		Press("Cancel");
		Engine.RunFrames(20);
		Assert.True(File.Exists(Saves + "AAView.sav"));
		Assert.True(Shows("AAView"));
		Press("AAView");
		Press("Delete");
		Press("Delete");
		Engine.RunFrames(20);
		Assert.False(File.Exists(Saves + "AAView.sav"));
		Assert.False(Shows("AAView"));
	}

	[Fact]
	public void TheAccountServiceRefusesTheLogIn()
	{
		CreateProfile("TestEntry");
		Boot();
		Press("Log in to sync");
		GameHost.Execute("type someone");
		GameHost.Click(400, 385, 0);
		GameHost.Execute("type secret");
		GameHost.Execute("key Return");
		Engine.RunFrames(30);
		Assert.Equal(StartupScreenStates.login_error_invalid, StartupManager.CurrentState);
		Assert.True(Shows("Wrong user name or password."));
		Assert.Equal(string.Empty, InfoCarrier.GetInfoCarrier().username);
	}

	[Fact]
	public void PlayLeavesForTheKingdom()
	{
		CreateProfile("TestPlay");
		Boot();
		Assert.True(GameHost.Press("Play"));
		Assert.Equal("KingdomScene", Application.loadedLevelName);
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		CreateProfile("TestEntry");
		Boot();
		Press("Quit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void TheKingdomsNewProfileMakesALaterProfileWithTheLiveFireTutorial()
	{
		using SavesAside saves = new SavesAside();
		KingdomTests.FirstProfile("TestFirst");
		Press("Profiles");
		Press("New profile");
		Assert.Equal(StartupScreenStates.profile_create, StartupManager.CurrentState);
		GameHost.Execute("type TestLater");
		Press("New profile");
		Engine.RunFrames(30);
		Assert.Equal(typeof(TutorialDungeonLiveFire), InfoCarrier.GetInfoCarrier().Dungeon);
	}
}
