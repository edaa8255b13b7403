/*
 * Shows one shared info panel for the enemy under inspection: portrait, level badge, name, damage,
 * a health bar with preview, combat prediction text and the enemy's effect icons. The first
 * CreateNew builds the panel and registers an EnemyInfoPanelHandler with the EventManager; later
 * calls reuse the panel and call SetNewEnemy on that handler instead. CreateNew(enemy) stores the
 * enemy, then SetEffects, SetLevelSprite and RefreshPanel fill the widgets from it. Destroy only
 * unbinds the enemy's effect portrait and parks the panel at (-100, -100), so the object, its
 * handler and myPanel survive for the next call.
 */
using System;
using UnityEngine;

public class EnemyInfoPanel : InfoPanelBase
{
  protected override void SetupDDGameObject()
  {
    base.SetupDDGameObject();
    // Set after the base setup so this removal trigger is the one that stays.
    RemoveOn = RemoveOnEnum.MouseGridEvent;
  }

  public static EnemyInfoPanel CreateNew()
  {
    if (myPanel == null)
    {
      GameObject tempGameObject = new GameObject("Enemey Info Panel");
      EnemyInfoPanel tempPanel = (EnemyInfoPanel) tempGameObject.AddComponent(typeof (EnemyInfoPanel));
      tempPanel.PopulatePanel();

      // The handler is created and registered only when the panel is first built; reuse calls
      // SetNewEnemy on the existing one.
      tempPanel.panelHandler = new EnemyInfoPanelHandler(tempPanel);
      EventManager.AddHandler(tempPanel.panelHandler);
      myPanel = tempPanel;
    }
    else
      ((EnemyInfoPanelHandler) myPanel.panelHandler).SetNewEnemy();
    myPanel.transform.position = new Vector3(-100f, -100f, 0.0f);
    return myPanel;
  }

  public static EnemyInfoPanel CreateNew(EnemyBase _enemy)
  {
    if (myPanel == null)
    {
      GameObject tempGameObject = new GameObject("Enemy Info Panel");
      EnemyInfoPanel tempPanel = (EnemyInfoPanel) tempGameObject.AddComponent(typeof (EnemyInfoPanel));
      tempPanel.PopulatePanel();
      tempPanel.panelHandler = new EnemyInfoPanelHandler(tempPanel);

      EventManager.AddHandler(tempPanel.panelHandler);
      myPanel = tempPanel;
    }
    else
    {
      EnemyInfoPanelHandler panelHandler = (EnemyInfoPanelHandler) myPanel.panelHandler;
      panelHandler.SetNewEnemy();
    }
    // The enemy is stored before the three calls below, because each of them reads it.
    myPanel.enemy = _enemy;
    myPanel.SetEffects();
    myPanel.SetLevelSprite();
    myPanel.RefreshPanel();
    return myPanel;
  }

  protected override void PopulatePanel()
  {
    SpriteBase newSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29704, 6.9333334f, 9.6f);
    SetBackground(newSprite);
    spriteNumber = 8;
    portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Unknown", new Vector4(0.0f, 0.0f, 128f, 128f), 2.6666667f, 2.6666667f);
    this.AddChild(this.portrait);
    this.portrait.transform.localPosition = new Vector3(3.7333333f, 5.866667f, -0.5f);
    this.portrait.FixedExtents = true;
    this.portraitCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841f, 744f, 958f, 842f), 3.9f, 3.2666667f);
    this.AddChild(this.portraitCover);
    this.portraitCover.transform.localPosition = new Vector3(3.0666666f, 5.4333334f, -0.6f);
    this.nameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
    this.nameText.Width = 10f;
    this.AddChild(this.nameText);
    this.nameText.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.nameText.Width / 2.0), 9.266666f, -0.5f);
    this.predictionLabelText = TextMeshBase.CreateNew("fonts/DDCalli_15");
    this.predictionLabelText.Text = this.textManager.GetText("UI_CombatPrediction_Label");
    this.AddChild(this.predictionLabelText);
    this.predictionLabelText.transform.localPosition = new Vector3((float) ((double) 2.0333333f - (double) this.predictionLabelText.Width / 2.0), (float) ((double) 8.2f + (double) this.predictionLabelText.Height / 2.0), -0.5f);
    this.predictionText = TextMeshBase.CreateNew("fonts/DDCalli_15");
    this.predictionText.Text = this.textManager.GetText("UI_CombatPrediction_SAFE");
    this.AddChild(this.predictionText);
    this.predictionText.transform.localPosition = new Vector3((float) ((double) 2.0333333f - (double) this.predictionText.Width / 2.0), (float) ((double) 7.3f + (double) this.predictionText.Height / 2.0), -0.6f);
    this.dmgText = TextMeshBase.CreateNew("fonts/DDCalli_24");
    this.AddChild(this.dmgText);
    this.dmgText.transform.localPosition = new Vector3((float) ((double) 2.4666667f - (double) this.dmgText.Width / 2.0), 6.4f, -0.5f);
    SpriteBase statBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 76f, 992f, 100f), 5f, 0.8f);
    // valueRed reuses the track's texture rectangle and is tinted red, so the bar's fill is a red
    // copy of its background.
    SpriteBase valueRed = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 76f, 992f, 100f), 5f, 0.8f);
    SpriteBase valueOutline = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 103f, 992f, 127f), 5f, 0.8f);
    valueRed.SetColor(new UnityEngine.Color(0.8f, 0.0f, 0.0f), 0.0f);
    healthBar = StatBarSpriteDisplay.CreateNew(100, 100, 5f, 0.8f, statBG, valueRed, valueOutline, (SpriteBase) null, true, true, false);
    healthBar.CurrentValue = 100;
    this.AddChild(this.healthBar);
    this.healthBar.transform.localPosition = new Vector3(1.7333333f, 4.6f, -0.1f);
    healthBar.HoverPreviewNumber = true;
    healthBar.AdjustableMaximum = true;

    noEffectsText = TextMeshBase.CreateNew("fonts/DDcalli_15");
    noEffectsText.Text = "No active effects";
    noEffectsText.DefaultColor = new Color(0.73046875f, 0.63671875f, 0.54296875f, 1);
    AddChild(noEffectsText);
    noEffectsText.transform.localPosition = new Vector3(1.5f, 4f, -0.6f);
    noEffectsText.LockVisibility = true;
  }

  public virtual void SetLevelSprite()
  {
    if (enemy == null)
      return;
    // Only levels 1 to 10 get a badge, and other levels hide an existing one. The sprite is
    // created once from number 32768 | (Level - 1), so Level 3 gives 32770; later calls switch
    // that same sprite to frame Level - 1 of sheet 32768.
    if (this.enemy.Level < 11 && this.enemy.Level > 0)
    {
      if (levelSprite == null)
      {
        levelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(32768 | enemy.Level - 1, 1f, 0.73333335f);
        levelSprite.LockVisibility = true;
        AddChild(levelSprite);
        levelSprite.transform.localPosition = new Vector3(3.6333334f, 5.733333f, -0.7f);
      }
      else
      {
        SpriteSheet spriteSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(32768);
        spriteSheet.ChangeSpriteTo(levelSprite, this.enemy.Level - 1);
      }
      this.levelSprite.Visible = true;
    }
    else
    {
      if (!((UnityEngine.Object) this.levelSprite != (UnityEngine.Object) null))
        return;
      this.levelSprite.Visible = false;
    }
  }

  public virtual void SetEffects()
  {
    // The enemy's effects are detached from any earlier portrait before being rebound, and the
    // display itself is created once and reused across enemies.
    enemy.Effects.ClearPortrait();
    if (effectDisplay == null)
    {
      effectDisplay = (DDGameObject) DDGameObject.CreateNew(5.5f, 3.8666666f);
      effectDisplay.FixedExtents = true;
      AddChild(effectDisplay);
      // Its y is 4.3333 minus its own height, so 4.3333 - 3.8667 = 0.4667.
      effectDisplay.transform.localPosition = new Vector3(1f, 4.333333f - effectDisplay.Height, -0.1f);
    }
    // A dead enemy's effects stay unbound from the display.
    if (enemy.Health <= 0)
      return;
    enemy.Effects.SetPortrait(effectDisplay, true);
  }

  public override void RefreshPanel()
  {
    base.RefreshPanel();
    // Predictions and effects update only while this panel is on top of the panel stack; the
    // prediction event pits the player against this enemy.
    if ((UnityEngine.Object) GameManager.interfaceManager.PanelStack.CurrentPanel == (UnityEngine.Object) this)
    {
      EventManager.AddEvent((GameEvent) new EnemyPredictionEvent((ActorBase) GameManager.player, (ActorBase) this.enemy));
      this.SetEffects();
    }
    string spriteName = this.enemy.GetPortrait_SpriteName();
    this.portrait.SetTexture(spriteName, this.enemy.HueShift);
    // spriteFlipped tracks the portrait's current mirroring, so the UVs are swapped only when the
    // enemy's facing changes. Swapping vertices 0/1 and 2/3 a second time restores the original
    // mapping.
    if (this.enemy.SpriteFlipped != this.spriteFlipped)
    {
      this.spriteFlipped = this.enemy.SpriteFlipped;
      Mesh mesh = this.portrait.GetComponent<MeshFilter>().mesh;
      mesh.uv = new Vector2[4]
      {
        mesh.uv[1],
        mesh.uv[0],
        mesh.uv[3],
        mesh.uv[2]
      };
    }
    // Name and damage are re-centred after each text change because their widths follow the
    // content; damage centres on x 2.4667, so a number 0.6 wide starts at 2.1667.
    this.nameText.Text = "!#0.24,0.12,0#!" + this.enemy.Name;
    this.nameText.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.nameText.Width / 2.0), 9.266666f, -0.5f);
    this.dmgText.Text = "!#0.24,0.12,0#!" + this.enemy.Damage.ToString();
    this.dmgText.transform.localPosition = new Vector3((float) ((double) 2.4666667f - (double) this.dmgText.Width / 2.0), 6.4f, -0.5f);
    this.healthBar.MaxValue = this.enemy.HealthMax;
    this.healthBar.CurrentValue = this.enemy.Health;
    this.tabImageNum = this.enemy.SpriteNum;
    this.tabImageHue = this.enemy.HueShift;
    // The placeholder line is visible exactly when the enemy has no effects.
    if (this.Enemy.Effects.Count > 0)
      noEffectsText.Visible = false;
    else
      noEffectsText.Visible = true;
  }

  public virtual void ResetPredictionBar()
  {
    // A preview equal to the current health shows no predicted loss on the bar.
    this.HealthBar.PreviewValue = this.enemy.Health;
  }

  public virtual void ResetPredictionText()
  {
    ((EnemyInfoPanelHandler) this.panelHandler).ResetPredictions();
    // After the handler clears its predictions, the text goes back to the UI_CombatPrediction_SAFE
    // string.
    this.PredictionText = this.textManager.GetText("UI_CombatPrediction_SAFE");
  }

  public override void Destroy()
  {
    // The effects are unbound only if they still point at this panel's display, which leaves
    // intact any other portrait they were moved to.
    if (this.enemy != null && (UnityEngine.Object) this.enemy.Effects.Portrait == (UnityEngine.Object) this.effectDisplay)
      enemy.Effects.ClearPortrait();
    this.transform.localPosition = new Vector3(-100f, -100f);
  }

  public virtual string PredictionText
  {
    set
    {
      predictionText.Text = value;
      // Re-centres on x 2.0333 at y 7.3 plus half the text height, the same placement
      // PopulatePanel uses.
      predictionText.transform.localPosition = new Vector3((float) ((double) 2.0333333f - (double) predictionText.Width / 2.0), (float) ((double) 7.3f + (double) predictionText.Height / 2.0), -0.6f);
    }
  }

  public StatBarSpriteDisplay HealthBar
  {
    get
    {
      return this.healthBar;
    }
  }

  public StatDisplay DamageDisplay
  {
    get
    {
      return this.damageDisplay;
    }
  }

  public EnemyBase Enemy
  {
    get
    {
      return enemy;
    }
  }

  /// <summary>
  /// The enemy the widgets currently describe; only CreateNew(EnemyBase) assigns it.
  /// </summary>
  protected EnemyBase enemy;
  protected SpriteBase portrait;
  protected SpriteBase portraitCover;
  protected SpriteBase levelSprite;
  protected TextMeshBase nameText;
  protected TextMeshBase predictionLabelText;
  protected TextMeshBase predictionText;
  protected TextMeshBase dmgText;
  protected TextMeshBase levelText;
  protected TextMeshBase noEffectsText;
  protected StatBarSpriteDisplay healthBar;
  protected StatDisplay healthDisplay;
  protected StatDisplay damageDisplay;
  protected DDGameObject effectDisplay;
  protected GameEventHandler panelHandler;
  protected bool alreadyCleared;
  /// <summary>
  /// Whether the portrait UVs are currently mirrored; it starts false, matching an unflipped mesh.
  /// </summary>
  protected bool spriteFlipped;
  private static EnemyInfoPanel myPanel;
}
