/// <summary>
/// Holder class whose only member is the nested enum of tower archetypes.
/// </summary>
public class GE_GameConst {
	public enum towerArchType {
		basicTower,
		gatlingTower,
		teslaTower,
		flameTower
	}
}
