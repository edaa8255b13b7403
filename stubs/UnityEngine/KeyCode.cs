// Stand-in for the Unity engine: keyboard key codes.
namespace UnityEngine
{
	public enum KeyCode
	{
		Backspace = 8,
		Return = 13,
		Space = 32,
		KeypadEnter = 271,
		RightArrow = 275,
		LeftArrow = 276,
		RightApple = 309,
		LeftApple = 310
	}
}
