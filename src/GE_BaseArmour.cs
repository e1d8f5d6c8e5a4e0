using UnityEngine;

/// <summary>
/// Component that carries only an armour name, which stays null until it is assigned.
/// </summary>
public class GE_BaseArmour : MonoBehaviour {
	public string armourName;
}
