/// <summary>
/// Plain data for one level: its prefab, display texts and an endless flag, with no behaviour.
/// </summary>
public class GE_LevelInfo {
	public string prefabName;
	public string levelDisplayName;
	public string levelDescription;
	public string bulletinMessage;
	public bool isEndless;
}
