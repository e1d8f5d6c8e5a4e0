/// <summary>
/// Armour classes, saved by member name, so renaming a member stops saves that use it from loading.
/// </summary>
public enum ENUM_armourClass {
	assault,
	bombardier,
	engineer,
	recon,
	rocketeer,
	saboteur,
	scientist
}
