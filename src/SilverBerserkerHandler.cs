/*
 * Every ordinary enemy becomes a named blinker, and the SilverBerserkerBoss grows stronger as it
 * blinks. Each non-boss spawn gets one of six random names and BlinkEffect. The first reveal of
 * the boss adds its codex entry when allowed and opens a speech popup with two name buttons. Each
 * boss blink adds 5 damage, and the first four blinks each show the next speech line.
 */
using System;
using System.Collections.Generic;
public class SilverBerserkerHandler : GameEventHandler
{
	
	/// <summary>
	/// Set on the first boss reveal and never cleared, so the intro popup shows only once per
	/// handler.
	/// </summary>
	private bool bossRevealed;
	
	/// <summary>
	/// Counts boss blinks; only the values 1 to 4 select a speech line.
	/// </summary>
	private int blinkProg;
	
	public SilverBerserkerHandler() : base(5)
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyBlinkEvent));
	}
	
	public virtual void  ProcessGameEvent(RevealEvent _event)
	{
		// The null check comes first, so GetType is never called on an empty cell.
		if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(SilverBerserkerBoss) && !bossRevealed)
		{
			if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).ShowCodex)
			{
				EventManager.AddEvent(new CodexAddBossEntryEvent(_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType().ToString()));
			}
			bossRevealed = true;
			string text = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker");
			List<ButtonBase> buttons = new List<ButtonBase>();
			SpriteBase icon = null;
			 UnityEngine.Vector2 worldPosition = new  UnityEngine.Vector2((float)_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			// The two buttons show names 01 and 05 and carry no events.
			PaperTextButton item = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("EnemyName_BerserkName01"), 2, "fonts/DDCalli_18");
			buttons.Add(item);
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("EnemyName_BerserkName05"), 2, "fonts/DDCalli_18");
			buttons.Add(paperTextButton);
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, icon, ImageAlign.left, worldPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel, 0.3f));
		}
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Every spawn of any other type, on any level, is renamed and given BlinkEffect.
		if (_event.enemyType != typeof(SilverBerserkerBoss))
		{
			EnemyBase enemyBase = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			// Unity's integer RandomRange excludes the max, so the result is 0 to 5, one value per
			// case. This uses UnityEngine.Random, not the Recipe RandomType picks used elsewhere.
			switch (UnityEngine.Random.RandomRange(0, 6))
			{
			case 0:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName01");
				break;
			case 1:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName02");
				break;
			case 2:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName03");
				break;
			case 3:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName04");
				break;
			case 4:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName05");
				break;
			case 5:
				enemyBase.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName06");
				break;
			}
			enemyBase.Effects.AddEffect(typeof(BlinkEffect));
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverBerserkerBoss))
		{
			// Damage grows without a cap: after six blinks the boss has 30 more than at spawn.
			_event.enemy.Damage += 5;
			blinkProg++;
			// Blinks 1 to 4 each show their own line at the boss's cell; from the fifth blink on,
			// only the damage rises. These bubbles are created without a
			// UIRegisterPopupPanelEvent, unlike the reveal popup.
			if (blinkProg == 1)
			{
				string line = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_01");
				SpeechBubblePanel speechBubblePanel = SpeechBubblePanel.CreateNew(line, (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 2)
			{
				string line = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_02");
				SpeechBubblePanel speechBubblePanel = SpeechBubblePanel.CreateNew(line, (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 3)
			{
				string line = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_03");
				SpeechBubblePanel speechBubblePanel = SpeechBubblePanel.CreateNew(line, (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 4)
			{
				string line = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_04");
				SpeechBubblePanel speechBubblePanel = SpeechBubblePanel.CreateNew(line, (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
		}
	}
}
