/*
 * Shows a number from 0 to 999 as three digit sprites over a blank, silent button that gives the
 * display its hit area. CreateNew builds the button and three digit sprites from one sprite sheet,
 * spaced 0.33333333 apart. SetValue splits the value into hundreds, tens and ones and switches
 * each sprite to the frame with that index. Frame 10 stands in for leading zeros.
 */
using UnityEngine;
using System.Collections.Generic;

public class RotaryStatDisplay : StatDisplay
{
	protected List<SpriteBase> digits;
	
    public static RotaryStatDisplay CreateNew(float _buttonWidth, float _buttonHeight, Vector2 _buttonOffset )
	{
		GameObject gObj = new GameObject();
		RotaryStatDisplay display = (RotaryStatDisplay)gObj.AddComponent(typeof(RotaryStatDisplay));
		display.Width = _buttonWidth;
		display.Height = _buttonHeight;
		
		SpriteBase blankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(_buttonWidth, _buttonHeight, false);
		// A blank sprite serves for every button state, so the button gives an input area without
		// visible art.
		display.imageButton = ButtonBase.CreateNew(_buttonWidth, _buttonHeight, blankSprite, blankSprite, blankSprite, blankSprite);
		display.AddChild(display.imageButton);
		// The z of 1 sets the button apart from the digits on the z axis.
		display.imageButton.transform.localPosition = new Vector3( _buttonOffset.x, _buttonOffset.y, 1 );
        display.imageButton.PlaySounds = false;
		
		display.digits = new List<SpriteBase>();
		Vector3 digitOffset = new Vector3(-0.033333335f, -0.2f );
		display.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 28672, 0.36666666f, 1.26666666f ) );
		display.AddChild(display.digits[0]);
		display.digits[0].transform.position = digitOffset;
		
		digitOffset += new Vector3(0.33333333f, 0);
		display.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 28673, 0.36666666f, 1.26666666f ) );
		display.AddChild(display.digits[1]);
		display.digits[1].transform.position = digitOffset;
		
		digitOffset += new Vector3(0.33333333f, 0);
		display.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 28674, 0.36666666f, 1.26666666f ) );
		display.AddChild(display.digits[2]);
		display.digits[2].transform.position = digitOffset;
		
		return display;
	}
	
	public void SetValue( int _value )
	{
		int hundreds, tens;
		int ones = 0;
		SpriteSheet ammoSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet( 28672 );
		
		// For 347 this gives hundreds 3, tens (347 - 300) / 10 = 4 and ones 7.
		hundreds = _value / 100;
		tens = (_value - hundreds * 100) / 10;
		ones = _value - hundreds * 100 - tens * 10;
		
		// A leading zero hundreds digit uses frame 10 instead of frame 0.
		if ( hundreds == 0 )
			hundreds = 10;
		ammoSheet.ChangeSpriteTo( digits[0], hundreds );
		
		// For 5 the tens digit becomes frame 10 as well; for 105 the value is not below 99, so the
		// inner zero keeps frame 0.
		if ( tens == 0 && _value < 99 )
			tens = 10; //This should remedy the infinity char when you've burned all your bullets
		ammoSheet.ChangeSpriteTo( digits[1], tens );
		
		ammoSheet.ChangeSpriteTo( digits[2], ones );
	}
}
