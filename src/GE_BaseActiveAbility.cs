/// <summary>
/// Base class of the active ability classes, holding just a skillName that stays null until it is
/// assigned.
/// </summary>
public class GE_BaseActiveAbility {
	public string skillName;
}
