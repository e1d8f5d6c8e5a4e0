/// <summary>
/// Weapon classes, saved by member name, so renaming a member stops saves that use it from loading.
/// </summary>
public enum ENUM_weaponClass {
	machineGun,
	heavy,
	mortar,
	pistol,
	rocketLauncher,
	sniper,
	random
}
