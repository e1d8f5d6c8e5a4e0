using System;
using System.Collections.Generic;

/// <summary>
/// Weapon item with bonus effects that stack. serialize writes the class, prefab, ID, owner and a
/// comma list of bonusID:amount pairs as five '|'-separated fields, and deserializeData reads them
/// back by position.
/// </summary>
public class GE_HeroWeapon {
	public ENUM_weaponClass weaponClass;
	public string prefabName;
	public int uniqueID;
	public string owner = string.Empty;
	
	public Dictionary<int, int> bonusEffects = new Dictionary<int, int>();
	
	/// <summary>
	/// Repeated IDs accumulate: adding 5 and then 3 to bonus 2 stores 8.
	/// </summary>
	public void addBonusEffect(int inBonusID, int inAmount) {
		if (bonusEffects.ContainsKey(inBonusID)) {
			bonusEffects[inBonusID] += inAmount;
		}
		else {
			bonusEffects.Add(inBonusID, inAmount);
		}
	}
	
	#region -- save data --
	
	public string serialize() {
		List<string> bonusData = new List<string>();
		foreach (KeyValuePair<int, int> bonus in bonusEffects) {
			bonusData.Add(bonus.Key + ":" + bonus.Value);
		}
		return string.Join("|", weaponClass, prefabName, uniqueID, owner, string.Join(",", bonusData));
	}
	
	public void deserializeData(string inData) {
		string[] data = inData.Split('|');
		weaponClass = (ENUM_weaponClass)Enum.Parse(typeof(ENUM_weaponClass), data[0]);
		prefabName = data[1];
		uniqueID = int.Parse(data[2]);
		owner = data[3];
		// Loading goes through addBonusEffect, so a weapon that already has bonuses gets the saved
		// amounts added onto them. An empty last field gives no bonuses.
		foreach (string bonus in data[4].Split(',', StringSplitOptions.RemoveEmptyEntries)) {
			string[] bonusData = bonus.Split(':');
			addBonusEffect(int.Parse(bonusData[0]), int.Parse(bonusData[1]));
		}
	}
	
	#endregion
}
