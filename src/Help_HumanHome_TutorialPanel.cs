using UnityEngine;

/// <summary>
/// Help for the tutorial's human quarter, shown as the guild's help is.
/// </summary>
public class Help_HumanHome_TutorialPanel : Help_AdventurersGuild_TutorialPanel
{
	public static new Help_HumanHome_TutorialPanel CreateNew()
	{
		Help_HumanHome_TutorialPanel panel = new GameObject("Help Panel").AddComponent<Help_HumanHome_TutorialPanel>();
		panel.Show();
		return panel;
	}

	protected override string HelpTextKey
	{
		get { return "Help_HumanHome_Tutorial"; }
	}
}
