/*
 * Lists the active effects of an EffectManager in one shared panel, one icon button and name per
 * row. Rows come from a pool that starts at eight pairs and grows in Show but never shrinks;
 * RefreshPanel places the first numEffects pairs and moves the rest off-screen. Show sizes and
 * positions the panel, lays it out and registers it as a blocking panel; Destroy hides it and
 * unregisters it.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectsPanel : InfoPanelBase
{
  private const int startingPoolSize = 8;
  private const float effectSpacing = 1f;
  private const float nameGap = 1f;
  private const float padding = 0.5f;
  private static EffectsPanel myPanel;
  private List<EffectButton> effectButtons;
  private List<TextMeshBase> effectNames;
  private SpriteBase titleSprite;
  private TextMeshBase title;
  private int numEffects;
  private bool isShowing;

  public bool IsShowing
  {
    get
    {
      return this.isShowing;
    }
  }

  public static EffectsPanel CreateNew()
  {
    // Unity's overloaded comparison treats a destroyed panel as null, so a new one is built then.
    if ((UnityEngine.Object) myPanel == (UnityEngine.Object) null)
    {
      EffectsPanel effectsPanel = (EffectsPanel) new GameObject(nameof (EffectsPanel)).AddComponent(typeof (EffectsPanel));
      effectsPanel.Visible = true;
      effectsPanel.PopulatePanel();
      myPanel = effectsPanel;
    }
    return myPanel;
  }

  protected override void PopulatePanel()
  {
    base.PopulatePanel();
    this.effectButtons = new List<EffectButton>();
    this.effectNames = new List<TextMeshBase>();
    // Width has to be set before the pool is built, because AddNewEffect sizes each row's collider
    // from it.
    this.Width = 8f;
    for (int index = 0; index < startingPoolSize; ++index)
      this.AddNewEffect();
    this.titleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51202, 6.6666665f, 1.3f);
    this.AddChild(this.titleSprite);
    this.title = TextMeshBase.CreateNew("fonts/PortCred_20");
    this.title.Text = TextManager.getTextManager().GetText("UI_ActiveEffects").ToUpper();
    this.title.DefaultColor = UnityEngine.Color.black;
    this.AddChild(this.title);
  }

  private void AddNewEffect()
  {
    EffectButton effectButton = EffectButton.CreateNew();
    effectButton.EnableTooltip = true;
    this.AddChild(effectButton);
    BoxCollider rowCollider = effectButton.GetComponent<BoxCollider>();
    // With Width 8 the hit box is 7.5 by 1, and its centre sits 4 - 0.5 - 1 = 2.5 from the
    // button's origin, so a row reacts across most of the panel and not only on the icon.
    rowCollider.size = new Vector3(this.Width - 0.5f, 1f);
    rowCollider.center = new Vector3((float) ((double) this.HalfWidth - 0.5 - 1.0), 0.5f);
    TextMeshBase nameText = TextMeshBase.CreateNew("fonts/PortCred_16");
    nameText.DefaultColor = UnityEngine.Color.black;
    this.AddChild(nameText);
    effectButton.MoveOffScreen();
    nameText.MoveOffScreen();
    this.effectButtons.Add(effectButton);
    this.effectNames.Add(nameText);
  }

  public override void RefreshPanel()
  {
    base.RefreshPanel();
    this.title.transform.localPosition = new Vector3((float) (((double) this.Width - (double) this.title.Width) * 0.5), this.Height - 0.5f, -0.1f);
    this.titleSprite.transform.localPosition = new Vector3((float) (((double) this.Width - (double) this.titleSprite.Width) * 0.5), (float) ((double) this.title.LocalPosition.y - (double) this.title.HalfHeight - (double) this.titleSprite.HalfHeight - 0.100000001490116));
    for (int index = 0; index < this.effectButtons.Count; ++index)
    {
      if (index < this.numEffects)
      {
        // Rows step down 1 unit each, starting 0.5 below the title; each name sits 1 unit right of
        // its button and is raised by its own height.
        this.effectButtons[index].transform.localPosition = new Vector3(0.5f, this.title.transform.localPosition.y - this.title.Height - 0.5f - ((float) index * effectSpacing) - this.effectButtons[index].Height);
        this.effectNames[index].transform.localPosition = this.effectButtons[index].transform.localPosition + new Vector3(nameGap, this.effectNames[index].Height);
      }
      else
      {
        this.effectButtons[index].MoveOffScreen();
        this.effectNames[index].MoveOffScreen();
      }
    }
    // The paper background is recreated on every refresh to match the current size, placed at z
    // 0.9 behind the rows.
    this.SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.Width, this.Height, 2));
    this.backGround.LocalPosition = new Vector3(0.0f, 0.0f, 0.9f);
  }

  public void Show(EffectManager _effects)
  {
    this.isShowing = true;
    List<AppliedEffect> effectInstanceList = _effects.GetEffectInstanceList();
    // An empty manager still gets one EmptyEffect row, so numEffects is at least 1.
    if (effectInstanceList.Count == 0)
      effectInstanceList.Add((AppliedEffect) new EmptyEffect(null));
    this.numEffects = effectInstanceList.Count;
    for (int index = 0; index < this.numEffects; ++index)
    {
      // Rows are added one at a time as the index passes the pool size.
      if (index >= this.effectButtons.Count)
        this.AddNewEffect();
      this.effectButtons[index].SetEffect(effectInstanceList[index]);
      // The plain tooltip text is cleared, and a window tooltip carries the full description and
      // the icon instead.
      this.effectButtons[index].ToolTip = string.Empty;
      this.effectButtons[index].WindowTooltip = new WindowTooltip(effectInstanceList[index].Description, (SpriteBase) this.effectButtons[index].IconSprite, true, this.effectNames[index], 10f);
      this.effectNames[index].Text = effectInstanceList[index].ShortDescription.ToUpper();
    }
    // One unit per row plus the title and 1 unit of margin: three effects and a title 0.8 high
    // give 3 + 0.8 + 1 = 4.8.
    this.Height = (float) this.numEffects + this.title.Height + 1f;
    // Subtracting the size means that origin plus Width and Height reach x 19.75 and y 18.9,
    // whatever the number of rows.
    this.transform.position = new Vector3(19.75f - this.Width, 18.9f - this.Height, -4.5f);
    this.RefreshPanel();
    GameManager.interfaceManager.AddCompoundBlockingPanel((InfoPanelBase) this);
  }

  public override void Destroy()
  {
    this.isShowing = false;
    this.MoveOffScreen();
    GameManager.interfaceManager.RemoveCompoundBlockingPanel((InfoPanelBase) this, true);
  }
}
