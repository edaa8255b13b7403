/// <summary>
/// Visible accolade quest on the halfling dungeon tied to PuristAccolade. It turns prepListBan off,
/// rewards a HeroHelmetItem and sits at a fixed building position.
/// </summary>
public class PuristDenQuest : AccoladeQuestBase
{
    public PuristDenQuest()
        :
        base()
    {
        active = true;
        hidden = false;
        prepListBan = false;
        accolade = typeof(PuristAccolade);
        dungeonType = typeof(HalflingDungeon);

        rewardItem = new HeroHelmetItem();

        name = TextManager.getTextManager().GetText("Quest_PuristDen_Name");
        description = TextManager.getTextManager().GetText("Quest_PuristDen_Description");

        buildingPos = new UnityEngine.Vector2(13f, 11.5f);
    }
}
