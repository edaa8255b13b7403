/*
 * Maps a sprite index to its rectangle on a grid-packed texture and passes that rectangle to
 * SpriteLoader to build a sprite or re-point an existing one. The grid is fixed at construction
 * (columns, cell size, gutters, origin). GetSprite, ChangeSpriteTo and GetUVInfo all go through
 * CalcUVInfo, so they agree on the layout. Each sprite is tagged with sheetNumber OR'ed with its
 * index.
 */
using UnityEngine;

public class SpriteSheet 
{
	/// <summary>
	/// width is the number of columns, height the number of rows.
	/// </summary>
	protected int numSprites, width, height;
	protected float spriteWidth, spriteHeight;
	protected string textureName;
	/// <summary>
	/// Per-cell padding: x before and z after each sprite horizontally, y before and w after
	/// vertically.
	/// </summary>
	protected Vector4 guttering;
	protected Vector2 origin;
	protected int sheetNumber;

    public SpriteSheet(string _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering)
    {
        this.textureName = _textureName;
		this.width = _width;
		this.height = _height;
        this.numSprites = width * height;
        this.spriteWidth = _spriteWidth;
        this.spriteHeight = _spriteHeight;
        this.guttering = _guttering;
		this.origin = new Vector2(0,0);
    }

    public SpriteSheet(string _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
    {
        this.textureName = _textureName;
		this.width = _width;
		this.height = _height;
        this.numSprites = width * height;
        this.spriteWidth = _spriteWidth;
        this.spriteHeight = _spriteHeight;
        this.guttering = _guttering;
		this.origin = _origin;
    }
	
	public int SheetNumber
	{
		get {return sheetNumber;}
		set {sheetNumber = value;}
	}
	
	public string TextureName
	{
		get {return textureName;}
	}
	
	public float SpriteWidth
	{
		get {return spriteWidth;}
	}
	
	public float SpriteHeight
	{
		get {return spriteHeight;}
	}

    public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight)
    {
		return GetSprite(_spriteNumber, _spriteInGameWidth, _spriteInGameHeight, 0.0f);
    }

    public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight, float _hueShift)
    {
		Vector4 uvInfo = SpriteSheet.CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);

		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(textureName, uvInfo, _spriteInGameWidth, _spriteInGameHeight, _hueShift);
		// The bitwise OR keeps sheet and index apart only if sheetNumber uses bits that no sprite
		// index sets. SheetNumber stays 0 until it is assigned.
		sprite.SetSpriteNumber(sheetNumber | _spriteNumber);
		sprite.HueShift = _hueShift;
		return sprite;
    }
	
	public void ChangeSpriteTo(SpriteBase _sprite, int _spriteNumber)
	{
		_sprite.SetSpriteNumber(sheetNumber | _spriteNumber);
		_sprite.SetUVs(SpriteSheet.CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin));
	}
	
	public Vector4 GetUVInfo(int _spriteNumber)
	{
		return CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
	}
	
	/// <summary>
	/// The column is index % columns and the row is the integer index / columns, both taken before
	/// the float conversion. Each cell spans the sprite size plus both gutters. The result is
	/// (xMin, yMin, xMax, yMax) shifted by origin. Example: 4 columns, 16x16 sprites, gutters
	/// (1,1,1,1), index 5 gives column 1, row 1, cell size 18, so (19, 19, 35, 35). Zero columns
	/// makes the int % throw DivideByZeroException.
	/// </summary>
	public static Vector4 CalcUVInfo(int _spriteNumber, int _width, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
	{
		Vector4 spriteRect;
		float _spriteXNum = _spriteNumber % _width;
		float _spriteYNum = _spriteNumber / _width;
		float gutterWidth = _spriteWidth + _guttering.x + _guttering.z;
		float gutterHeight = _spriteHeight + _guttering.y + _guttering.w;
		spriteRect = new Vector4(_spriteXNum*gutterWidth + _guttering.x + _origin.x, _spriteYNum*gutterHeight + _guttering.y + _origin.y, (_spriteXNum+1.0f)*gutterWidth -_guttering.z + _origin.x, (_spriteYNum+1.0f)*gutterHeight - _guttering.w + _origin.y);
		return spriteRect;
	}
}
