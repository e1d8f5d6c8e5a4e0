using System;
using System.Collections.Generic;

/// <summary>
/// Saved record of one hero. serialize flattens it into eight '|'-separated fields, the last being
/// a comma list of name:level skill pairs. deserializeData reads those fields back by position, so
/// the two methods must change together.
/// </summary>
public class GE_HeroDataFile {
	
	public enum ENUM_HeroClass {
		assault,
		bombardier,
		engineer,
		recon,
		rocketeer,
		saboteur,
		scientist
	}
	
	public string heroName;
	public ENUM_HeroClass heroClass;
	public int xp;
	public int equippedWpnID;
	public int equippedArmourID;
	public int teamIndex = -1;
	
	public Dictionary<string, int> skills = new Dictionary<string, int>();
	
	public bool IsDead { get; set; }
	
	/// <summary>
	/// This sets rather than adds: a second call for the same skill replaces its level.
	/// </summary>
	public void addSkillBySkillName(string inSkillName, int inLevel) {
		skills[inSkillName] = inLevel;
	}
	
	public void ReviveHero() {
		IsDead = false;
	}
	
	#region -- save data --
	
	public string serialize() {
		List<string> skillData = new List<string>();
		foreach (KeyValuePair<string, int> skill in skills) {
			skillData.Add(skill.Key + ":" + skill.Value);
		}
		// Example: Rook|recon|120|3|5|-1|False|Sneak:2, where bool writes True or False for
		// bool.Parse to read back; skill names must not contain '|', ',' or ':'.
		return string.Join("|", heroName, heroClass, xp, equippedWpnID, equippedArmourID, teamIndex, IsDead, string.Join(",", skillData));
	}
	
	public void deserializeData(string inData) {
		string[] data = inData.Split('|');
		heroName = data[0];
		heroClass = (ENUM_HeroClass)Enum.Parse(typeof(ENUM_HeroClass), data[1]);
		xp = int.Parse(data[2]);
		equippedWpnID = int.Parse(data[3]);
		equippedArmourID = int.Parse(data[4]);
		teamIndex = int.Parse(data[5]);
		IsDead = bool.Parse(data[6]);
		// RemoveEmptyEntries lets a hero with no skills load, since its last field is empty.
		// Skills already in the dictionary are kept, and a loaded skill replaces any entry with
		// the same name.
		foreach (string skill in data[7].Split(',', StringSplitOptions.RemoveEmptyEntries)) {
			string[] skillData = skill.Split(':');
			addSkillBySkillName(skillData[0], int.Parse(skillData[1]));
		}
	}
	
	#endregion
}
