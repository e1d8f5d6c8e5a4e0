using System;

/// <summary>
/// Armour item that round-trips through one pipe-separated line. serialize writes the class name,
/// prefab, ID and owner in that order, and deserializeData reads them back by position, so neither
/// text field may contain '|'.
/// </summary>
public class GE_HeroArmour {
	public ENUM_armourClass armourClass;
	public string prefabName;
	public int uniqueID;
	public string owner = string.Empty;
	
	#region -- save data --
	
	public string serialize() {
		return string.Join("|", armourClass, prefabName, uniqueID, owner);
	}
	
	public void deserializeData(string inData) {
		string[] data = inData.Split('|');
		armourClass = (ENUM_armourClass)Enum.Parse(typeof(ENUM_armourClass), data[0]);
		prefabName = data[1];
		uniqueID = int.Parse(data[2]);
		owner = data[3];
	}
	
	#endregion
}
