/*
 * Shows one row of a weekday leaderboard with a rank icon, rank, name, damage, xp, piety, time and
 * up to four prep icons. Setup creates every child once at fixed x positions. It then hands the
 * column offsets to the base class. SetLine fills the row from a LeaderboardWeekdayData and looks
 * up each prep's icon and tooltip from a list of types, three choices per slot. Prep icons that
 * are shown are packed left from x 8.75, and empty slots are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;

public class WeekdayLeaderboardEntry : LeaderboardEntry
{
	private TextMeshBase rankText;
	private TextMeshBase nameText;
	private ButtonBase rankButton;
	private TextMeshBase damageText;
	private TextMeshBase xpText;
	private TextMeshBase pietyText;
	private TextMeshBase timeText;
	private ButtonBase[] prepButtons;
	private SpriteBase[] prepBackgrounds;
	
	public static WeekdayLeaderboardEntry CreateNew(params float[] columnOffsets)
	{
		GameObject gObj = new GameObject("Leaderboard Entry");
		WeekdayLeaderboardEntry newPrefabGroup = gObj.AddComponent<WeekdayLeaderboardEntry>();
		// The fixed size is set before Setup because the text rows are placed using HalfHeight.
		newPrefabGroup.Width = 22.866667f;
		newPrefabGroup.Height = 1.2f;
		newPrefabGroup.Setup(columnOffsets);
		return newPrefabGroup;
	}
	
	protected override void Setup( float[] columnOffsets )
	{
		rankButton = ButtonBase.CreateNew(1.0666666f, 1.0666666f, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1.0666666f, 1.0666666f), null, null, null);
		rankButton.SpriteSwitchesEnabled = false;
		AddChild(rankButton);
		rankButton.transform.localPosition = new Vector3( 0, 0 );
		
		rankText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(rankText);
		// Each text's y is the row's half height plus the text's own half height.
		rankText.transform.localPosition = new Vector3( 1.25f, HalfHeight + rankText.HalfHeight );
		
		nameText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(nameText);
		nameText.transform.localPosition = new Vector3( 2.75f, HalfHeight + nameText.HalfHeight );
		
		damageText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(damageText);
		damageText.transform.localPosition = new Vector3( 13.25f, HalfHeight + damageText.HalfHeight );
		
		xpText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(xpText);
		xpText.transform.localPosition = new Vector3( 15.75f, HalfHeight + xpText.HalfHeight );
		
		pietyText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(pietyText);
		pietyText.transform.localPosition = new Vector3( 18.25f, HalfHeight + pietyText.HalfHeight );
		
		timeText = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(timeText);
		timeText.transform.localPosition = new Vector3( 20.75f, HalfHeight + timeText.HalfHeight );
		
		// Four prep slots, each a background sprite behind a button whose sprite SetLine replaces;
		// their positions are set in SetLine.
		prepButtons = new ButtonBase[4];
		prepBackgrounds = new SpriteBase[prepButtons.Length];
		for ( int i = 0; i < prepButtons.Length; i++ )
		{
			prepBackgrounds[i] = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(73728, 1.0666666f, 1.0666666f);
			AddChild(prepBackgrounds[i]);
			
			prepButtons[i] = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false), null, null);
			prepButtons[i].SpriteSwitchesEnabled = false;
			AddChild(prepButtons[i]);
		}
		
		// The base setup runs last, after all children exist.
		base.Setup(columnOffsets);
	}
	
	public void SetLine( LeaderboardWeekdayData _data, List<Type> _prepOptions )
	{
		Visible = true;
		// Stored ranks start at 0, so 1 is added for display.
		rankText.Text = (_data.rank + 1).ToString();
		nameText.Text = _data.name;
		
		damageText.Text = _data.damage.ToString();
		xpText.Text = _data.xp.ToString();
		pietyText.Text = _data.piety.ToString();
		
		// Victory is checked first, so a victorious entry gets the victory icon whatever its time;
		// otherwise a time of -1 marks an unfinished run.
		if(_data.victory)
		{
			rankButton.normalSprite.ChangeSpriteTo(80901, 0);
			rankButton.ToolTip = TextManager.Text("Leaderboard_VictoryTooltip");
		}
		else if(_data.time == -1)
		{
			rankButton.normalSprite.ChangeSpriteTo(80897, 0);
			rankButton.ToolTip = TextManager.Text("Leaderboard_DNFTooltip");
		}
		else
		{
			rankButton.normalSprite.ChangeSpriteTo(80896, 0);
			rankButton.ToolTip = TextManager.Text("Leaderboard_DeathTooltip");
		}
		
		// At an hour or more the time shows hours and minutes, so 3725 gives "1h2m"; below that it
		// shows minutes and seconds, so 125 gives "2m5s".
		if(_data.time > -1)
		{
			if ( _data.time >= 3600 )
			{
				int hours = Mathf.FloorToInt( _data.time / 3600 );
				int minutes = Mathf.FloorToInt( ( _data.time - hours * 3600 ) / 60 );
				timeText.Text = hours + "h" + minutes + "m";
			}
			else
			{
				int seconds = _data.time % 60;
				int minutes = Mathf.FloorToInt( _data.time / 60 );
				timeText.Text = minutes + "m" + seconds + "s";
			}
		}
		else
			timeText.Text = "-";
		
		// The prep code is left-padded with zeros to four digits, so 302 becomes "0302".
		StringBuilder preps = new StringBuilder(_data.preps.ToString());
		while( preps.Length < prepButtons.Length )
		{
			preps.Insert(0, "0");
		}
		int buttonNumber = 0;
		for ( int i = 0; i < prepButtons.Length; i++ )
		{
			// Slot i reads the digit i places from the right end of the four, so for "0302" slot 0
			// gets 2, slot 1 gets 0, slot 2 gets 3 and slot 3 gets 0.
			int prepNumber = int.Parse(preps[prepButtons.Length - i - 1].ToString());
			// A zero digit hides the slot and does not advance buttonNumber, so the visible icons
			// stay packed together.
			if ( prepNumber == 0 )
			{
				prepButtons[i].Visible = false;
				prepBackgrounds[i].Visible = false;
				prepButtons[i].LocalPosition = new Vector3( 8.75f + 1f * buttonNumber, 1 );
			}
			else
			{
				//get icon
				Type prepType = _prepOptions[i * 3 + prepNumber - 1];
				BuildingSlot prepObj;
				// Item types are wrapped in a LockerSlot so that every prep can give its sprite
				// and tooltip through BuildingSlot.
				if ( typeof( InventoryItem ).IsAssignableFrom( prepType ) )
				{
					prepObj = (BuildingSlot)InstanceBuilder.Build( typeof( LockerSlot ) );
					((LockerSlot)prepObj).Item = (InventoryItem) InstanceBuilder.Build( prepType );
				}
				else
					prepObj = (BuildingSlot)InstanceBuilder.Build( prepType );
				
				prepButtons[i].normalSprite.ChangeSpriteTo(prepObj.GetSpriteNumber(), prepObj.GetHueShift());
				prepButtons[i].ToolTip = prepObj.ListText + "\n!#m#!" + 
					prepObj.ToolTip;
				// For "0302" the two visible icons land at x 8.75 and 9.75.
				prepButtons[i].LocalPosition = new Vector3( 8.75f + 1f * buttonNumber, 0.1f );
				prepButtons[i].Visible = true;
				// The background is nudged 0.033 left and down and 0.05 further along z from its
				// button.
				prepBackgrounds[i].LocalPosition = prepButtons[i].LocalPosition + new Vector3(-0.033333335f, -0.033333335f, 0.05f);
				prepBackgrounds[i].Visible = true;
				buttonNumber++;
			}
		}
	}
}
