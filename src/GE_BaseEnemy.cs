using UnityEngine;

/// <summary>
/// Component for an enemy that carries only a UnitName string, which stays null until it is
/// assigned.
/// </summary>
public class GE_BaseEnemy : MonoBehaviour {
	public string UnitName;
}
