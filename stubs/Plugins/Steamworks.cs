// Stand-in for the Steamworks plug-in: there is no Steam client here, so SteamInterface stays null.
using UnityEngine;

public static class Steamworks
{
	// Set only when a Steam client is running; never here.
	public static SteamInterface SteamInterface { get { return null; } }
}

public sealed class SteamInterface
{
	SteamInterface() { }

	public SteamScreenshots Screenshots { get { return screenshots; } }

	readonly SteamScreenshots screenshots = new SteamScreenshots();
}

public sealed class SteamScreenshots
{
	internal SteamScreenshots() { }

	public void TriggerScreenshot()
	{
		Debug.Log("Steam screenshot");
	}
}
