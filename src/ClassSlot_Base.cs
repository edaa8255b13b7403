using System;

/// <summary>
/// Upgrade preview of a building: the class the upgrade brings, shown with the class's name,
/// description and figure.
/// </summary>
public class ClassSlot_Base : BuildingSlot
{
	protected Type classType;
	protected PlayerClass playerClass;

	public ClassSlot_Base(Type _classType)
		: base()
	{
		classType = _classType;
		playerClass = (PlayerClass)InstanceBuilder.Build(_classType);
		removable = false;
		if (playerClass != null)
		{
			listText = playerClass.Name;
			toolTip = playerClass.Description;
			spriteNumber = playerClass.SpriteNumber;
		}
	}

	public Type ClassType { get { return classType; } }
}
