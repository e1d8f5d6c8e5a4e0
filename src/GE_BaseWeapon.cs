using UnityEngine;

/// <summary>
/// Component that carries only a weapon name, which stays null until it is assigned.
/// </summary>
public class GE_BaseWeapon : MonoBehaviour {
	public string weaponName;
}
