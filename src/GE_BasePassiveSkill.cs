/// <summary>
/// Base class of the passive skill classes, holding just a skillName that stays null until it is
/// assigned.
/// </summary>
public class GE_BasePassiveSkill {
	public string skillName;
}
