/*
 * Shows a titled text panel over a stretched bordered background. Setup, called by both CreateNew
 * overloads, creates the background and the two text meshes and then lays them out. Refresh is the
 * single layout step: it wraps both texts to the padded width and aligns each inside its own
 * rectangle. The text setters and SetAlignment call it again, so the text objects must exist
 * first, which means the box has to be made through CreateNew.
 */
using UnityEngine;

public class InfoBox : DDGameObject
{
    #region variablesanddeclarations
    protected TextMeshBase titleText;
    protected TextMeshBase contentText;

    protected SpriteBase background;

    protected VerticalAlignment titleVerticalAlignment = VerticalAlignment.Center;
    protected HorizontalAlignment titleHorizontalAlignment = HorizontalAlignment.Center;
    protected VerticalAlignment contentVerticalAlignment = VerticalAlignment.Center;
    protected HorizontalAlignment contentHorizontalAlignment = HorizontalAlignment.Center;

    /// <summary>
    /// Declared with a zero default; Refresh does not use it.
    /// </summary>
    protected Vector2 contentOffset = new Vector2();
    #endregion //variablesanddeclarations

    #region getset
    public string TitleText
    {
        get
        {
            return titleText.Text;
        }

        set
        {
            titleText.Text = value;
            // Setting the text calls Refresh so the new string is wrapped and re-aligned straight
            // away.
            Refresh();
        }
    }

    public string ContentText
    {
        get
        {
            return contentText.Text;
        }

        set
        {
            contentText.Text = value;
            Refresh();
        }
    }
    #endregion //getset

    #region methods
    public static InfoBox CreateNew(float _width, float _height)
    {
        GameObject boxGO = new GameObject("InfoBox");

        InfoBox newBox = boxGO.AddComponent<InfoBox>();
        newBox.Setup(string.Empty, string.Empty, _width, _height);

        return newBox;
    }

    public static InfoBox CreateNew(string _title, string _content, float _width, float _height)
    {
        GameObject boxGO = new GameObject("InfoBox - " + _title);

        InfoBox newBox = boxGO.AddComponent<InfoBox>();
        newBox.Setup(_title, _content, _width, _height);

        return newBox;
    }

    private void Setup(string _title, string _content, float _width, float _height)
    {
        Width = _width;
        Height = _height;

        // The Vector4 and the four integers select and slice a region of the panel sheet so that
        // its border keeps its size while the middle stretches to the box.
        background = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 1f, 230f, 54f), _width, _height, 12, 12, 26, 26);
        background.LocalPosition = Vector3.zero;
        AddChild(background);

        titleText = TextMeshBase.CreateNew("fonts/DDcalli_18", Color.white);
        titleText.Text = _title;
        titleText.Alignment = TextAlignment.Center;
        AddChild(titleText);

        contentText = TextMeshBase.CreateNew("fonts/DDcalli_18", TextManager.DefaultTextColour);
        contentText.Text = _content;
        contentText.Alignment = TextAlignment.Center;
        AddChild(contentText);

        // Runs after both texts exist, because Refresh reads and writes both of them.
        Refresh();
    }

    public void SetAlignment(HorizontalAlignment _titleHorizontal, VerticalAlignment _titleVertical, HorizontalAlignment _contentHorizontal, VerticalAlignment _contentVertical)
    {
        titleHorizontalAlignment = _titleHorizontal;
        titleVerticalAlignment = _titleVertical;

        contentHorizontalAlignment = _contentHorizontal;
        contentVerticalAlignment = _contentVertical;
        
        Refresh();
    }

    public void Refresh()
    {
        float sidePadding = 0.4f;
        // For example, Width 5 gives a text width of 5 - 0.8 = 4.2.
        float targetWidth = Width - sidePadding * 2f;

        titleText.Width = targetWidth;
        contentText.Width = targetWidth;

        // The widths are set first so that wrapping breaks lines at the padded width.
        contentText.WrapText();
        titleText.WrapText();

        // Title band: with Height 4 it spans y 3.133 to 3.9, stopping 0.1 below the top.
        Rect titleRect = new Rect(sidePadding, Height - 0.8666667f, targetWidth, 0.76666665f);
        // Content band starts at 0.4 and ends 0.3 below the title band: with Height 4 its height
        // is 2.433, so it spans y 0.4 to 2.833.
        Rect contentRect = new Rect(sidePadding, 0.4f, targetWidth, Height - 0.8666667f - 0.4f - 0.3f);

        titleText.AlignWithRect(titleRect, titleHorizontalAlignment, titleVerticalAlignment, -0.1f);
        contentText.AlignWithRect(contentRect, contentHorizontalAlignment, contentVerticalAlignment, -0.1f);
    }
#endregion //methods
}
