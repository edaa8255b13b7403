using UnityEngine;

/// <summary>
/// A badge earned in a run. Each one holds its bit of AccoladesEnum, its text keys, its icon on the
/// badge sheet and the score it adds on the score screen.
/// </summary>
public class AccoladeBase
{
    protected AccoladesEnum flagEnum;
    protected string textKey;
    protected int spriteNumber;
    protected int score;

    public AccoladeBase()
    {
        flagEnum = AccoladesEnum.None;
        textKey = string.Empty;
        spriteNumber = (int)SpriteNumberBase.CLASS_BADGE_SHEET;
        score = 0;
    }

    /// <summary>
    /// _textKey names the accolade's keys Accolade_X_Name and Accolade_X_Description; _spriteIndex
    /// is its cell on the badge sheet.
    /// </summary>
    public AccoladeBase(AccoladesEnum _flagEnum, string _textKey, int _spriteIndex, int _score)
    {
        flagEnum = _flagEnum;
        textKey = _textKey;
        spriteNumber = (int)SpriteNumberBase.CLASS_BADGE_SHEET + _spriteIndex;
        score = _score;
    }

    public AccoladesEnum FlagEnum
    {
        get { return flagEnum; }
    }

    public string Name
    {
        get { return TextManager.Text("Accolade_" + textKey + "_Name"); }
    }

    public string Description
    {
        get { return TextManager.Text("Accolade_" + textKey + "_Description"); }
    }

    public int SpriteNumber
    {
        get { return spriteNumber; }
    }

    public int Score
    {
        get { return score; }
        set { score = value; }
    }

    public SpriteBase GetSprite()
    {
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
    }
}
