using System.Linq;
using UnityEngine;
using Xunit;

// The rules the kingdom jobs rest on: the tutorial a saved kingdom keeps.
public class KingdomRuleTests
{
	[Fact]
	public void ASavedKingdomKeepsTheTutorialItWasMadeWith()
	{
		using StartupTests.SavesAside saves = new StartupTests.SavesAside();
		// A first profile (the basic tutorial's), then one that won the live-fire tutorial.
		KingdomTests.FirstProfile("RKRFirst");
		KingdomTests.KingdomAfterTutorial("RKRTut");
		// The first profile played, then the other: each keeps its own tutorial.
		KingdomTests.PlayProfile("RKRFirst");
		Assert.True(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		KingdomTests.PlayProfile("RKRTut");
		Assert.False(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		Assert.Null(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)));
	}
}
