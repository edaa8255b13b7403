using System.Linq;
using UnityEngine;
using Xunit;

// The rules the kingdom jobs rest on: the tutorial a saved kingdom keeps, the saves.
public class KingdomRuleTests
{
	static void Raise(GameEvent _event)
	{
		KingdomTests.Raise(_event);
	}

	[Fact]
	public void ASavedKingdomKeepsTheTutorialItWasMadeWith()
	{
		// A first profile (the basic tutorial's), then one that won the live-fire tutorial.
		KingdomTests.FirstProfile("RKRFirst");
		KingdomTests.KingdomAfterTutorial("RKRTut");
		// The first profile played, then the other: each keeps its own tutorial.
		KingdomTests.PlayProfile("RKRFirst");
		Assert.True(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		KingdomTests.PlayProfile("RKRTut");
		Assert.False(InfoCarrier.GetInfoCarrier().ForceBasicTutorial);
		Assert.Null(KingdomManager.kingdom.GetDungeon(typeof(TutorialDungeon01)));
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
	}

	[Fact]
	public void HexThatIsNotHexGivesNull()
	{
		Assert.Equal(new byte[] { 0x0A, 0x1B }, MyBitConverter.HexStringToBytes("0A1b"));
		Assert.Null(MyBitConverter.HexStringToBytes("0A1"));
		Assert.Null(MyBitConverter.HexStringToBytes("0G"));
		Assert.Null(MyBitConverter.HexStringToBytes(null));
	}
}
