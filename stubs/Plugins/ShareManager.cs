// Stand-in for the platform share-sheet plug-in: a screenshot is noted and the shared message goes to the log.
using UnityEngine;

public enum SharePlatform
{
	Facebook,
	Twitter
}

public static class ShareManager
{
	public static void CaptureScreenshot()
	{
		Debug.Log("Share: screenshot captured");
	}

	public static void ShareScore(string _message)
	{
		Debug.Log("Share: " + _message);
	}
}
