/*
 * Checks GE_GameData's weapon and armour inventories: making items by tier and class, giving a
 * hero a default item, keeping one item per prefab name, and saving and reloading with owners and
 * bonus effects. It also covers purging items whose prefab is missing from the scene and the
 * notified flags set and reset against the scene's prefabs. In these tests IDs start at 0 in
 * adding order, and after a load the next ID follows the loaded ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InventoryTests {
	[Fact]
	public void WeaponsAreMadeByTierAndKeptOncePerPrefab() {
		Game.Start();
		// The tier picks an entry from the class's list. A tier past the end, such as 99, still
		// gives a weapon: the sniper's woodpecker.
		Assert.Equal("wpn_heavy_HCI_zappa", GE_GameData.createHeroWeapon(0, ENUM_weaponClass.heavy).prefabName);
		Assert.Equal("wpn_mortar_fatcat", GE_GameData.createHeroWeapon(3, ENUM_weaponClass.mortar).prefabName);
		Assert.Equal("wpn_sniper_woodpecker", GE_GameData.createHeroWeapon(99, ENUM_weaponClass.sniper).prefabName);
		// The random class resolves to a real class, and that class at the same tier gives the
		// same prefab.
		GE_HeroWeapon randomWeapon = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.random);
		Assert.NotEqual(ENUM_weaponClass.random, randomWeapon.weaponClass);
		Assert.Equal(GE_GameData.createHeroWeapon(1, randomWeapon.weaponClass).prefabName, randomWeapon.prefabName);
		
		GE_HeroDataFile hero = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon, "Ann Lee");
		GE_HeroWeapon rifle = GE_GameData.createDefaultWeaponForHero(hero);
		Assert.Equal("wpn_sniper_HCIBoltActionMk1", rifle.prefabName);
		// owner holds the part of the hero's name before the space.
		Assert.Equal("Ann", rifle.owner);
		Assert.Equal(rifle.uniqueID, hero.equippedWpnID);
		Assert.Same(rifle, GE_GameData.getWeaponByID(rifle.uniqueID));
		Assert.Same(rifle, GE_GameData.getWeaponByPrefabName("wpn_sniper_HCIBoltActionMk1"));
		// With false, the assault hero's default weapon is made but not added, so the inventory
		// still holds only the rifle.
		GE_GameData.createDefaultWeaponForHero(GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.assault), false);
		Assert.Single(GE_GameData.getWeaponInventory());
		
		// The tier 1 sniper has the same prefab as the rifle, so adding it keeps the rifle: the
		// copy takes the rifle's uniqueID and the count stays at one.
		GE_HeroWeapon copy = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.sniper);
		GE_GameData.addWeaponToInventory(copy);
		Assert.Equal(rifle.uniqueID, copy.uniqueID);
		Assert.Single(GE_GameData.getWeaponInventory());
		Assert.Null(GE_GameData.getWeaponByID(42));
		Assert.Null(GE_GameData.getWeaponByPrefabName("noWeapon"));
	}
	
	[Fact]
	public void TheWeaponInventoryLoadsBackWithItsBonuses() {
		Game.Start();
		GE_HeroWeapon pistol = GE_GameData.createHeroWeapon(2, ENUM_weaponClass.pistol);
		pistol.owner = "Sly";
		// The bonus effects are cleared first so that only the three added below are saved. Adding
		// key 0 twice sums the values to 2, so the reload expects {0: 2, 7: 3}.
		pistol.bonusEffects.Clear();
		pistol.addBonusEffect(0, 1);
		pistol.addBonusEffect(0, 1);
		pistol.addBonusEffect(7, 3);
		// The heavy weapon is added first and gets ID 0, so the pistol gets ID 1.
		GE_GameData.addWeaponToInventory(GE_GameData.createHeroWeapon(1, ENUM_weaponClass.heavy));
		GE_GameData.addWeaponToInventory(pistol);
		
		GE_GameData.dataSave_wpnInventory();
		GE_GameData.clearListsAndDictionaries();
		GE_GameData.dataLoad_wpnInventory();
		
		GE_HeroWeapon loaded = GE_GameData.getWeaponByID(1);
		Assert.Equal(ENUM_weaponClass.pistol, loaded.weaponClass);
		Assert.Equal("wpn_pistol_raijin88ex", loaded.prefabName);
		Assert.Equal("Sly", loaded.owner);
		Assert.Equal(new Dictionary<int, int> { { 0, 2 }, { 7, 3 } }, loaded.bonusEffects);
		// After IDs 0 and 1 are loaded, the next weapon added gets 2.
		GE_HeroWeapon next = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.sniper);
		GE_GameData.addWeaponToInventory(next);
		Assert.Equal(2, next.uniqueID);
		
		GE_GameData.wipeWpnInventory();
		GE_GameData.dataLoad_wpnInventory();
		Assert.Empty(GE_GameData.getWeaponInventory());
	}
	
	[Fact]
	public void ArmourIsMadeByTierAndLoadsBack() {
		Game.Start();
		// A fresh save loads an empty armour inventory.
		GE_GameData.dataLoad_armourInventory();
		Assert.Empty(GE_GameData.getArmourInventory());
		Assert.Equal("reconArmour_default", GE_GameData.createHeroArmour(0, ENUM_armourClass.recon).prefabName);
		// Tier 99 on engineer still gives an item, engineerArmour_tactical.
		Assert.Equal("engineerArmour_tactical", GE_GameData.createHeroArmour(99, ENUM_armourClass.engineer).prefabName);
		
		GE_HeroDataFile hero = GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.bombardier, "Boom Town");
		GE_HeroArmour armour = GE_GameData.createDefaultArmourForHero(hero);
		Assert.Equal("bombardierArmour_default", armour.prefabName);
		Assert.Equal("Boom", armour.owner);
		Assert.Equal(armour.uniqueID, hero.equippedArmourID);
		Assert.Same(armour, GE_GameData.getArmourByID(armour.uniqueID));
		Assert.Same(armour, GE_GameData.getArmourByPrefabName("bombardierArmour_default"));
		// A second armour item with the default prefab is not added: it takes the first item's ID
		// and the inventory stays at one.
		GE_HeroArmour copy = GE_GameData.createHeroArmour(1, ENUM_armourClass.bombardier);
		GE_GameData.addArmourToInventory(copy);
		Assert.Equal(armour.uniqueID, copy.uniqueID);
		Assert.Single(GE_GameData.getArmourInventory());
		Assert.Null(GE_GameData.getArmourByID(42));
		Assert.Null(GE_GameData.getArmourByPrefabName("noArmour"));
		
		GE_GameData.addArmourToInventory(GE_GameData.createHeroArmour(3, ENUM_armourClass.scientist));
		GE_GameData.dataSave_armourInventory();
		GE_GameData.clearListsAndDictionaries();
		GE_GameData.dataLoad_armourInventory();
		Assert.Equal(2, GE_GameData.getArmourInventory().Count);
		// The bombardier default was added first and reloads as ID 0. The scientist tier 3 item
		// reloads as ID 1, and the next item added gets 2.
		GE_HeroArmour loaded = GE_GameData.getArmourByID(0);
		Assert.Equal(ENUM_armourClass.bombardier, loaded.armourClass);
		Assert.Equal("bombardierArmour_default", loaded.prefabName);
		Assert.Equal("Boom", loaded.owner);
		Assert.Equal("scientistArmour_energy", GE_GameData.getArmourByID(1).prefabName);
		GE_HeroArmour next = GE_GameData.createHeroArmour(1, ENUM_armourClass.recon);
		GE_GameData.addArmourToInventory(next);
		Assert.Equal(2, next.uniqueID);
		
		GE_GameData.wipeArmourToInventory();
		GE_GameData.dataLoad_armourInventory();
		Assert.Empty(GE_GameData.getArmourInventory());
	}
	
	[Fact]
	public void PurgeDropsOnlyItemsWithNoPrefab() {
		// The scene holds only one weapon prefab and one armour prefab.
		Game.Start(a => {
			a.heroWeapons.Add(Game.Prefab("wpn_heavy_HCI_zappa"));
			a.heroArmour.Add(Game.Prefab("reconArmour_default"));
		});
		GE_HeroWeapon keptWeapon = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.heavy);
		GE_HeroWeapon lostWeapon = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.pistol);
		GE_HeroArmour keptArmour = GE_GameData.createHeroArmour(1, ENUM_armourClass.recon);
		GE_HeroArmour lostArmour = GE_GameData.createHeroArmour(1, ENUM_armourClass.saboteur);
		GE_GameData.addWeaponToInventory(keptWeapon);
		GE_GameData.addWeaponToInventory(lostWeapon);
		GE_GameData.addArmourToInventory(keptArmour);
		GE_GameData.addArmourToInventory(lostArmour);
		
		// IDs 0 and 1 are the two items of each kind, and 42 is in neither inventory. Afterwards
		// only the first item of each kind is expected to remain, and the unknown ID must not
		// throw.
		foreach (int id in new int[] { 0, 1, 42 }) {
			GE_GameData.purgeMissingWeapon(id);
			GE_GameData.purgeMissingArmour(id);
		}
		
		Assert.Equal(new int[] { keptWeapon.uniqueID }, GE_GameData.getWeaponInventory().Keys);
		Assert.Equal(new int[] { keptArmour.uniqueID }, GE_GameData.getArmourInventory().Keys);
	}
	
	[Fact]
	public void NotificationsAreSetAndResetOverThePrefabs() {
		Game.Start();
		// The scene callback reads GE_GameData's weapon and armour lists before this second start
		// adds GE_Main, so it sees the state the first start left.
		Game.Start(a => {
			HashSet<string> names = new HashSet<string>();
			foreach (GE_HeroDataFile.ENUM_HeroClass heroClass in Enum.GetValues(typeof(GE_HeroDataFile.ENUM_HeroClass))) {
				foreach (string weaponName in GE_GameData.GetWeaponList(heroClass)) {
					// A weapon prefab can appear in several classes' lists, so weapon names are
					// de-duplicated; armour objects are made for every list entry.
					if (names.Add(weaponName)) {
						GameObject weapon = new GameObject(weaponName);
						weapon.AddComponent<GE_BaseWeapon>().weaponName = "W " + weaponName;
						a.heroWeapons.Add(weapon.transform);
					}
				}
				foreach (string armourName in GE_GameData.GetArmourList(heroClass)) {
					GameObject armour = new GameObject(armourName);
					armour.AddComponent<GE_BaseArmour>().armourName = "A " + armourName;
					a.heroArmour.Add(armour.transform);
				}
			}
		});
		// Flags are set by the weaponName and armourName of the prefab components, not by the
		// prefab names.
		GE_GameData.setWeaponNotified("W wpn_tube_WASP4R", true);
		GE_GameData.setWeaponNotified("W wpn_tube_HCIRPGMK1", true);
		GE_GameData.setArmourNotified("A reconArmour_fire", true);
		GE_GameData.setSkillNotified(3, true);
		Assert.True(GE_GameData.getWeaponNotified("W wpn_tube_WASP4R"));
		Assert.True(GE_GameData.getArmourNotified("A reconArmour_fire"));
		Assert.True(GE_GameData.getSkillNotified(3));
		Assert.False(GE_GameData.getSkillNotified(4));
		
		// After the resets, WASP4R is cleared but HCIRPGMK1 stays set, so the weapon reset does
		// not clear every weapon flag. The armour and skill flags set above read false again.
		GE_GameData.resetWeaponsNotified();
		GE_GameData.resetArmoursNotified();
		GE_GameData.resetSkillsNotified();
		
		Assert.False(GE_GameData.getWeaponNotified("W wpn_tube_WASP4R"));
		Assert.True(GE_GameData.getWeaponNotified("W wpn_tube_HCIRPGMK1"));
		Assert.False(GE_GameData.getArmourNotified("A reconArmour_fire"));
		Assert.False(GE_GameData.getSkillNotified(3));
	}
}
