/*
 * Checks the hero side of GE_GameData: generated names, new heroes and their first ability, team
 * slots and cycling order, saving and reloading the team, building abilities and passive skills by
 * name, class info, premium revive, and the full testing data set. Every test calls Game.Start
 * first, so it sees empty prefs and freshly cleared game data. The assembly-wide attribute in
 * Game.cs turns off parallel runs, because all of this state is static and shared between tests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HeroTests {
	/// <summary>
	/// Holds every hero class so that several tests can run the same checks once per class.
	/// </summary>
	static Array heroClasses = Enum.GetValues(typeof(GE_HeroDataFile.ENUM_HeroClass));
	
	/// <summary>
	/// Returns the surname when inName is exactly a listed first name, one space and a listed
	/// surname; otherwise it returns null. For "A B", with A a first name and B a surname, the
	/// substring keeps 3 - 1 - 1 = 1 character, "A". Surnames are tried in list order and the first
	/// one that fits wins.
	/// </summary>
	static string surnameOf(string inName, List<string> inFirstNames, List<string> inSurnames) {
		foreach (string surname in inSurnames) {
			if (inName.EndsWith(" " + surname) && inFirstNames.Contains(inName.Substring(0, inName.Length - surname.Length - 1))) {
				return surname;
			}
		}
		return null;
	}
	
	[Fact]
	public void HeroNamesJoinAFirstNameAndASurnameAndUniqueOnesUseEachSurnameOnce() {
		Game.Start();
		List<string> surnames = new List<string>(GE_GameData.heroSurnames.Split(','));
		// The test accepts first names from both the generic and the recon lists for a recon hero.
		List<string> firstNames = new List<string>(GE_GameData.genericHeroNames.Split(','));
		firstNames.AddRange(GE_GameData.reconHeroNames.Split(','));
		
		for (int i = 0; i < 50; i++) {
			Assert.NotNull(surnameOf(GE_GameData.generateHeroName(GE_HeroDataFile.ENUM_HeroClass.recon), firstNames, surnames));
		}
		// With the unique flag on, as many names as there are surnames must each use a different
		// surname. HashSet.Add returns false on a repeat. A null from surnameOf would pass once
		// and fail the second time.
		HashSet<string> used = new HashSet<string>();
		for (int i = 0; i < surnames.Count; i++) {
			Assert.True(used.Add(surnameOf(GE_GameData.generateHeroName(GE_HeroDataFile.ENUM_HeroClass.recon, true), firstNames, surnames)));
		}
	}
	
	[Fact]
	public void NewHeroesAreNamedAndHoldTheirClassesFirstAbility() {
		Game.Start();
		// Runs once per class: a new hero has a generated two-part name, 0 XP, -1 for both
		// equipped IDs, and its class's first ability in skills with value 0.
		foreach (GE_HeroDataFile.ENUM_HeroClass heroClass in heroClasses) {
			GE_HeroDataFile hero = GE_GameData.createNewHero(heroClass);
			string firstAbility = GE_GameData.GetFirstAbilityName(heroClass);
			
			Assert.Equal(heroClass, hero.heroClass);
			Assert.Contains(" ", hero.heroName);
			Assert.Equal(0, hero.xp);
			Assert.Equal(-1, hero.equippedWpnID);
			Assert.Equal(-1, hero.equippedArmourID);
			Assert.Equal(0, hero.skills[firstAbility]);
			Assert.True(GE_GameData.getAbilitiesListByClass(heroClass).ContainsKey(firstAbility));
		}
		// A name passed in is used as it is, with no generation.
		Assert.Equal("Ann Lee", GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon, "Ann Lee").heroName);
		
		GE_HeroDataFile randomHero = GE_GameData.createRandomHero();
		Assert.True(randomHero.skills.ContainsKey(GE_GameData.GetFirstAbilityName(randomHero.heroClass)));
	}
	
	[Fact]
	public void TheTeamFillsTheActiveSlotsAndCyclesThroughItsMembers() {
		Game.Start();
		GE_HeroDataFile a = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.engineer, "A");
		GE_HeroDataFile b = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.assault, "B");
		GE_HeroDataFile c = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon, "C");
		GE_HeroDataFile d = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.rocketeer, "D");
		foreach (GE_HeroDataFile hero in new GE_HeroDataFile[] { a, b, c, d }) {
			GE_GameData.addHeroToTeam(hero);
		}
		
		// addHeroToTeam gives team indexes in the order heroes are added, starting at 0. The first
		// three fill active slots 1 to 3, so index 3 is not in use.
		Assert.Equal(new int[] { 0, 1, 2, 3 }, new int[] { a.teamIndex, b.teamIndex, c.teamIndex, d.teamIndex });
		Assert.Equal(new int[] { 0, 1, 2 }, new int[] { GE_GameData.getActiveHeroSlot1(), GE_GameData.getActiveHeroSlot2(), GE_GameData.getActiveHeroSlot3() });
		Assert.False(GE_GameData.getTeamIndexAlreadyInUse(3));
		Assert.Same(b, GE_GameData.getHeroByName("B"));
		Assert.Null(GE_GameData.getHeroByName("Z"));
		Assert.Same(c, GE_GameData.getHerobyClass(GE_HeroDataFile.ENUM_HeroClass.recon));
		Assert.Null(GE_GameData.getHerobyClass(GE_HeroDataFile.ENUM_HeroClass.scientist));
		// Next and previous wrap around the team: after the last hero comes the first, and before
		// the first comes the last.
		Assert.Same(b, GE_GameData.getNextTeamMember(a));
		Assert.Same(a, GE_GameData.getNextTeamMember(d));
		Assert.Same(a, GE_GameData.getPrevTeamMember(b));
		Assert.Same(d, GE_GameData.getPrevTeamMember(a));
		
		// Marking one of the four heroes dead leaves 3 alive.
		b.IsDead = true;
		Assert.Equal(3, GE_GameData.getNumHeroesAlive());
	}
	
	[Fact]
	public void TheSavedTeamLoadsBackAndDuplicateSlotsAreCleared() {
		Game.Start();
		GE_HeroDataFile saved = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.saboteur, "Sly Vox");
		saved.xp = 4200;
		saved.equippedWpnID = 3;
		saved.equippedArmourID = 5;
		saved.addSkillBySkillName("backstab", 2);
		saved.IsDead = true;
		GE_GameData.addHeroToTeam(saved);
		GE_GameData.addHeroToTeam(GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon, "Hawk"));
		
		// Save, clear, then load: the loaded hero is a new object with the same class, XP,
		// equipped IDs, skills and dead flag.
		GE_GameData.dataSave_heroTeam();
		GE_GameData.clearListsAndDictionaries();
		GE_GameData.dataLoad_heroTeam();
		
		GE_HeroDataFile loaded = GE_GameData.getHeroByName("Sly Vox");
		Assert.NotSame(saved, loaded);
		Assert.Equal(GE_HeroDataFile.ENUM_HeroClass.saboteur, loaded.heroClass);
		Assert.Equal(4200, loaded.xp);
		Assert.Equal(3, loaded.equippedWpnID);
		Assert.Equal(5, loaded.equippedArmourID);
		Assert.Equal(saved.skills, loaded.skills);
		Assert.True(loaded.IsDead);
		Assert.Equal(GE_HeroDataFile.ENUM_HeroClass.recon, GE_GameData.getHeroByName("Hawk").heroClass);
		// With only two heroes saved, slot 3 loads as -1.
		Assert.Equal(new int[] { 0, 1, -1 }, new int[] { GE_GameData.getActiveHeroSlot1(), GE_GameData.getActiveHeroSlot2(), GE_GameData.getActiveHeroSlot3() });
		
		// Setting slots 2 and 3 to index 0, which slot 1 already holds, makes the next load set
		// both to -1. The load also writes -1 back to storage, as the two getInt checks show.
		MGLocalStorage.setInt("activeSlot2", 0);
		MGLocalStorage.setInt("activeSlot3", 0);
		GE_GameData.dataLoad_heroTeam();
		Assert.Equal(new int[] { 0, -1, -1 }, new int[] { GE_GameData.getActiveHeroSlot1(), GE_GameData.getActiveHeroSlot2(), GE_GameData.getActiveHeroSlot3() });
		Assert.Equal(-1, MGLocalStorage.getInt("activeSlot2", 0));
		Assert.Equal(-1, MGLocalStorage.getInt("activeSlot3", 0));
		
		// After wiping the team, a load finds no heroes.
		GE_GameData.wipeHeroTeam();
		GE_GameData.dataLoad_heroTeam();
		Assert.Empty(GE_GameData.getHeroTeam());
	}
	
	[Fact]
	public void AbilitiesAndSkillsAreMadeByName() {
		Game.Start();
		foreach (GE_HeroDataFile.ENUM_HeroClass heroClass in heroClasses) {
			// Each class's ability map pairs a name with a type. getActiveAbilityByName must build
			// an object of exactly that type, with skillName set to the same name.
			foreach (KeyValuePair<string, Type> ability in GE_GameData.getAbilitiesListByClass(heroClass)) {
				GE_BaseActiveAbility made = GE_GameData.getActiveAbilityByName(ability.Key);
				Assert.IsType(ability.Value, made);
				Assert.Equal(ability.Key, made.skillName);
			}
		}
		// Keys is compared as a sequence, so the saboteur abilities must also come in this order.
		Assert.Equal(new string[] { "cripplingBlast", "disruptionField", "ruin", "landmine", "firemine" }, GE_GameData.getAbilitiesListByClass(GE_HeroDataFile.ENUM_HeroClass.saboteur).Keys);
		GE_BasePassiveSkill skill = GE_GameData.getPassiveSkillByName("hqDefender");
		Assert.IsType<GE_PassiveSkill_HQDefender>(skill);
		Assert.Equal("hqDefender", skill.skillName);
		
		// Asking for a passive name as an active ability, or the other way round, gives null and
		// writes nothing. Only with the second argument true does a miss write an error containing
		// the name.
		Assert.Empty(Game.Errors(() => {
			Assert.Null(GE_GameData.getActiveAbilityByName("hqDefender"));
			Assert.Null(GE_GameData.getPassiveSkillByName("shockWave"));
		}));
		string errors = Game.Errors(() => {
			Assert.Null(GE_GameData.getActiveAbilityByName("noAbility", true));
			Assert.Null(GE_GameData.getPassiveSkillByName("noSkill", true));
		});
		Assert.Contains("noAbility", errors);
		Assert.Contains("noSkill", errors);
	}
	
	[Fact]
	public void ClassInfoCoversEveryClass() {
		Game.Start();
		List<GE_HeroDataFile.ENUM_HeroClass> unlocks = GE_GameData.getClassUnlockSequence();
		// The unlock sequence covers 7 distinct classes and starts with engineer.
		Assert.Equal(7, new HashSet<GE_HeroDataFile.ENUM_HeroClass>(unlocks).Count);
		Assert.Equal(GE_HeroDataFile.ENUM_HeroClass.engineer, unlocks[0]);
		
		HashSet<string> descriptions = new HashSet<string>();
		foreach (GE_HeroDataFile.ENUM_HeroClass heroClass in heroClasses) {
			Assert.NotEmpty(GE_GameData.getClassDescription(heroClass));
			Assert.True(descriptions.Add(GE_GameData.getClassDescription(heroClass)));
			// Each class's armour list starts with "<class>Armour_default", and its weapon list
			// starts with the prefab of the class's default weapon.
			Assert.StartsWith("- ", GE_GameData.getClassEncyclopediaExtra(heroClass));
			Assert.Equal(heroClass + "Armour_default", GE_GameData.GetArmourList(heroClass)[0]);
			Assert.Equal(GE_GameData.createDefaultWeaponByClass(heroClass).prefabName, GE_GameData.GetWeaponList(heroClass)[0]);
		}
		// The best tier differs by weapon class, for example 4 for heavy and 8 for machineGun.
		// random gives int.MaxValue.
		Assert.Equal(4, GE_GameData.GetBestWeaponTier(ENUM_weaponClass.heavy));
		Assert.Equal(8, GE_GameData.GetBestWeaponTier(ENUM_weaponClass.machineGun));
		Assert.Equal(int.MaxValue, GE_GameData.GetBestWeaponTier(ENUM_weaponClass.random));
	}
	
	[Fact]
	public void PremiumReviveNeedsThePremiumUnlock() {
		Game.Start();
		GE_HeroDataFile hero = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon);
		hero.IsDead = true;
		
		GE_GameData.TryPremiumReviveHero(hero);
		Assert.True(hero.IsDead);
		
		// premiumUnlock is read from the global prefs with no slot prefix. Revive fails before it
		// is set and works once it is 1.
		PlayerPrefs.SetFloat("premiumUnlock", 1f);
		GE_GameData.TryPremiumReviveHero(hero);
		Assert.False(hero.IsDead);
	}
	
	[Fact]
	public void FullTestingDataSavesAWholeArmedTeam() {
		Game.Start();
		// setFullTestingData writes the save. The test then clears the game data and reloads the
		// core values, team and weapons, so the checks read what was stored.
		GE_GameData.setFullTestingData();
		GE_GameData.clearListsAndDictionaries();
		GE_GameData.loadCoreValuesOnCurrentSlot();
		GE_GameData.dataLoad_heroTeam();
		GE_GameData.dataLoad_wpnInventory();
		
		Assert.Equal(100, GE_GameData.getTechLevel());
		Assert.Equal(7, GE_GameData.getHeroTeam().Count);
		// There are 7 heroes but only 4 weapons, and every hero's equipped ID still resolves, so
		// some heroes share one inventory weapon.
		Assert.Equal(4, GE_GameData.getWeaponInventory().Count);
		foreach (GE_HeroDataFile hero in GE_GameData.getHeroTeam().Values) {
			Assert.Equal(10000, hero.xp);
			Assert.NotNull(GE_GameData.getWeaponByID(hero.equippedWpnID));
		}
		Assert.Equal("wpn_mortar_HCI_mortar_Mk1", GE_GameData.getWeaponByID(GE_GameData.getHerobyClass(GE_HeroDataFile.ENUM_HeroClass.bombardier).equippedWpnID).prefabName);
		Assert.Equal("wpn_mgun_HCI_MG_MK1", GE_GameData.getWeaponByID(GE_GameData.getHerobyClass(GE_HeroDataFile.ENUM_HeroClass.scientist).equippedWpnID).prefabName);
	}
}
