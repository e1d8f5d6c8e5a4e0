using UnityEngine;

/// <summary>
/// Component whose only member is a nested enum naming two ground textures.
/// </summary>
public class GE_GameMap : MonoBehaviour {
	public enum GROUND_TEXTURE {
		steamCrust,
		horror
	}
}
