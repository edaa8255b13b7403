using Xunit;

// The kingdom's buildings, through the buttons a player clicks.
public class BuildingTests
{
	// The outpost upgraded; home from the dungeon the advisor led to, the guild that replaced the
	// outpost takes the click on its name (the outpost's layer button no longer lies over it).
	[Fact]
	public void TheUpgradedBuildingOpensItsPanelWhenClicked()
	{
		KingdomTests.KingdomWithDungeons("RBTGuild");
		KingdomTests.PlayStartingDungeon();
		ScoreTests.WalkOut();
		ScoreTests.Home("Continue");
		StartupTests.Press("Adventurers Guild (level 1)");
		BuildingBase guild = KingdomManager.kingdom.GetBuilding(typeof(AdventurersGuild_lvl1));
		Assert.True(guild.BuildingPanel != null && guild.BuildingPanel.Visible);
		Assert.True(StartupTests.Shows("The adventurers guild of your | kingdom."));
	}
}
