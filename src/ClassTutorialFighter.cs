/// <summary>
/// The tutorial's fighter: plain stats, kept out of the codex.
/// </summary>
public class ClassTutorialFighter : PlayerClass
{
    public ClassTutorialFighter()
    {
        name = TextManager.getTextManager().GetText("ClassName_TutorialFighter");
        description = TextManager.getTextManager().GetText("ClassDesc_TutorialFighter");
        spriteNumber = 4096;
        portraitName = "TutorialFighter";
        showCodex = false;
    }
}
