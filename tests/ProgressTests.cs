/*
 * Pins down the progress and settings rules of the static GE_GameData store: coin and gem caps,
 * values that only rise unless forced, slot save and reload, level records and level info,
 * bulletin selection, stored stats, and the purchase flag derived from install date. Each test
 * calls Game.Start first, and every default it asserts is the state right after that call.
 * GE_GameData holds one shared state that each call reads and changes.
 */
using System;
using UnityEngine;
using Xunit;

public class ProgressTests {
	[Fact]
	public void CoinsAndGemsStayInBoundsAndCoinsCountEarningsAndSpendings() {
		Game.Start();
		GE_GameData.giveHeroCoins(500);
		GE_GameData.spendHeroCoins(200);
		Assert.Equal(300, GE_GameData.getNumHeroCoins());
		// Spending more coins than held leaves zero, yet the full 1000 still counts, so
		// totalSpendings becomes 200 + 1000 = 1200.
		GE_GameData.spendHeroCoins(1000);
		Assert.Equal(0, GE_GameData.getNumHeroCoins());
		// A grant this large is refused whole: coins stay at 0 and totalEarnings stays at 500.
		GE_GameData.giveHeroCoins(10000000);
		Assert.Equal(0, GE_GameData.getNumHeroCoins());
		Assert.Equal(500, GE_GameData.getAchievementData("totalEarnings"));
		Assert.Equal(1200, GE_GameData.getAchievementData("totalSpendings"));
		GE_GameData.setHeroCoins(20000000);
		GE_GameData.giveHeroCoins(5);
		// Coins are capped at 9,999,999, so the stored 20,000,000 plus 5 comes out at the cap.
		Assert.Equal(9999999, GE_GameData.getNumHeroCoins());
		
		GE_GameData.giveGems(10);
		GE_GameData.spendGems(4);
		Assert.Equal(6, GE_GameData.getNumGems());
		GE_GameData.giveGems(20000);
		// Gems are clamped rather than refused: 6 + 20000 gives the cap of 9999.
		Assert.Equal(9999, GE_GameData.getNumGems());
		GE_GameData.spendGems(20000);
		Assert.Equal(0, GE_GameData.getNumGems());
		GE_GameData.setGems(-5);
		Assert.Equal(0, GE_GameData.getNumGems());
	}
	
	[Fact]
	public void TechLevelAndHeroSlotsOnlyRiseUnlessOverriddenAndLoadBackOnTheSlot() {
		Game.Start();
		GE_GameData.setTechLevel(5);
		// Without the force flag a lower tech level is ignored; the calls with true below push
		// values down.
		GE_GameData.setTechLevel(3);
		Assert.Equal(5, GE_GameData.getTechLevel());
		GE_GameData.setTechLevel(3, true);
		GE_GameData.setHeroSlotsUnlocked(4);
		GE_GameData.setHeroSlotsUnlocked(2);
		Assert.Equal(4, GE_GameData.getHeroSlotsUnlocked());
		GE_GameData.setHeroSlotsUnlocked(2, true);
		GE_GameData.setHeroCoins(300);
		GE_GameData.setGems(12);
		GE_GameData.addHeroToTeam(GE_GameData.createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon));
		GE_GameData.addWeaponToInventory(GE_GameData.createHeroWeapon(1, ENUM_weaponClass.heavy));
		
		// Clearing empties the team and inventory, sets the active slot to -1 and zeroes the four
		// core values held in memory.
		GE_GameData.clearListsAndDictionaries();
		Assert.Empty(GE_GameData.getHeroTeam());
		Assert.Empty(GE_GameData.getWeaponInventory());
		Assert.Equal(-1, GE_GameData.getActiveHeroSlot1());
		Assert.Equal(0, GE_GameData.getTechLevel() + GE_GameData.getHeroSlotsUnlocked() + GE_GameData.getNumHeroCoins() + GE_GameData.getNumGems());
		
		// Reloading gives back the forced values 3 and 2 with 300 coins and 12 gems, so the
		// setters had already written them to the current slot.
		GE_GameData.loadCoreValuesOnCurrentSlot();
		Assert.Equal(new int[] { 3, 2, 300, 12 }, new int[] { GE_GameData.getTechLevel(), GE_GameData.getHeroSlotsUnlocked(), GE_GameData.getNumHeroCoins(), GE_GameData.getNumGems() });
		GE_GameData.resetTechLevel();
		// resetTechLevel also writes to the slot, because reloading afterwards still reads 0.
		GE_GameData.loadCoreValuesOnCurrentSlot();
		Assert.Equal(0, GE_GameData.getTechLevel());
	}
	
	[Fact]
	public void LevelRecordsOnlyRiseUnlessOverriddenAndLevelsCarryTheirDisplayNames() {
		Game.Start();
		// -1 means no campaign level is completed yet.
		Assert.Equal(-1, GE_GameData.GetLastLevelCompleted());
		GE_GameData.setCampaignLevelRecord("blundercliff", 2);
		GE_GameData.setCampaignLevelRecord("blundercliff", 1);
		Assert.Equal(2, GE_GameData.getCampaignLevelRecord("blundercliff"));
		GE_GameData.setCampaignLevelRecord("blundercliff", 1, true);
		Assert.Equal(1, GE_GameData.getCampaignLevelRecord("blundercliff"));
		// Forcing the record down to 1 leaves the last completed value at 2.
		Assert.Equal(2, GE_GameData.GetLastLevelCompleted());
		
		GE_GameData.setEndlessLevelRecord("surrounded", 3);
		GE_GameData.setEndlessLevelRecord("surrounded", 1);
		GE_GameData.setEndlessLevelHighscore("surrounded", 5000);
		GE_GameData.setEndlessLevelHighscore("surrounded", 4000);
		GE_GameData.setEndlessLevelBestWave("surrounded", 12);
		GE_GameData.setEndlessLevelBestWave("surrounded", 8);
		// Endless record, highscore and best wave each keep the larger value, and endless data is
		// stored apart from campaign records, so the campaign record for the same name reads 0.
		Assert.Equal(new int[] { 3, 5000, 12, 0 }, new int[] { GE_GameData.getEndlessLevelRecord("surrounded"), GE_GameData.getEndlessLevelHighscore("surrounded"), GE_GameData.getEndlessLevelBestWave("surrounded"), GE_GameData.getCampaignLevelRecord("surrounded") });
		GE_GameData.setEndlessLevelRecord("surrounded", 1, true);
		GE_GameData.setEndlessLevelHighscore("surrounded", 4000, true);
		GE_GameData.setEndlessLevelBestWave("surrounded", 8, true);
		Assert.Equal(new int[] { 1, 4000, 8 }, new int[] { GE_GameData.getEndlessLevelRecord("surrounded"), GE_GameData.getEndlessLevelHighscore("surrounded"), GE_GameData.getEndlessLevelBestWave("surrounded") });
		
		GE_LevelInfo campaignLevel = GE_GameData.getCampaignLevels()[7];
		Assert.Equal("midBossAirfield", campaignLevel.prefabName);
		// Display names carry a leading space.
		Assert.Equal(" Mid Boss Airfield", campaignLevel.levelDisplayName);
		Assert.False(campaignLevel.isEndless);
		Assert.NotEmpty(campaignLevel.levelDescription);
		GE_EndlessLevelInfo endlessLevel = GE_GameData.getEndlessLevels()[0];
		Assert.Equal(" Surrounded Forever", endlessLevel.levelDisplayName);
		Assert.True(endlessLevel.isEndless);
		Assert.Equal(39, endlessLevel.starsToUnlock);
		// wavesForStars lists the wave count needed for each of the three stars.
		Assert.Equal(new int[] { 5, 10, 15 }, endlessLevel.wavesForStars);
		Assert.Equal(" Eternal March", GE_GameData.getEndlessLevels()[2].levelDisplayName);
	}
	
	[Fact]
	public void TheBulletinFollowsTheLastLevelPlayed() {
		Game.Start();
		string noneCompleted = GE_GameData.getBulletinCopy();
		Assert.StartsWith("The trans-dimensional", noneCompleted);
		// Index 0 of the debug copy gives the same text as when nothing is completed.
		Assert.Equal(noneCompleted, GE_GameData.getDebugBulletinCopy(0));
		
		GE_GameData.setCampaignLevelRecord("theWoods", 3);
		Assert.Equal(GE_GameData.getCampaignLevels()[3].bulletinMessage, GE_GameData.getBulletinCopy());
		Assert.Equal(GE_GameData.getCampaignLevels()[4].bulletinMessage, GE_GameData.getDebugBulletinCopy(1));
		// An index of 25 gives the same message as the normal copy, that of level 3.
		Assert.Equal(GE_GameData.getCampaignLevels()[3].bulletinMessage, GE_GameData.getDebugBulletinCopy(25));
		
		GE_GameData.lastLevelLost = true;
		// Two calls to GetRandomBulletinLoss return the same text, so the random pick stays fixed
		// until new seeds are made.
		Assert.Equal(GE_GameData.GetRandomBulletinLoss(), GE_GameData.getBulletinCopy());
		Assert.Equal(GE_GameData.GetRandomBulletinLoss(), GE_GameData.getDebugBulletinCopy(1));
		
		GE_GameData.lastLevelEndless = true;
		GE_Main.instance.levelNum = 2;
		// With lastLevelEndless set, the endless message chosen by GE_Main.instance.levelNum wins,
		// even though lastLevelLost is still true.
		Assert.Equal(GE_GameData.getEndlessLevels()[2].bulletinMessage, GE_GameData.getBulletinCopy());
		Assert.Equal(GE_GameData.getEndlessLevels()[4].bulletinMessage, GE_GameData.getDebugBulletinCopy(1));
		
		GE_GameData.GenerateNewBulletinSeeds();
		Assert.NotEmpty(GE_GameData.GetRandomBulletinExtra());
		Assert.StartsWith("HEROCORP", GE_GameData.GetRandomBulletinPropaganda());
		Assert.NotEmpty(GE_GameData.GetRandomHeroDiedMessage());
		Assert.NotEmpty(GE_GameData.GetRandomFreeReviveMessage());
	}
	
	[Fact]
	public void SettingsAndStatsKeepTheirValuesAndDefaults() {
		Game.Start();
		GE_BaseEnemy enemy = new GameObject("crab").AddComponent<GE_BaseEnemy>();
		enemy.UnitName = "Crab Walker";
		// The defaults are 0 revives, -1 for an unknown days-played key, 0 for an unknown stat and
		// a gib amount of 3.
		Assert.Equal(new int[] { 0, -1, 0, 3 }, new int[] { GE_GameData.getFreeRevivesUsed(), GE_GameData.getDaysPlayed("2026"), GE_GameData.getAchievementData("kills"), GE_GameData.getGibAmount() });
		Assert.False(GE_GameData.getAskedToReview());
		Assert.False(GE_GameData.getEnemyDiscovered(enemy));
		
		GE_GameData.setFreeRevivesUsed(2);
		GE_GameData.setDaysPlayed("2026", 4);
		GE_GameData.setAchievementData("kills", 9);
		GE_GameData.setGibAmount(1);
		GE_GameData.setAskedToReview(true);
		// The discovered flag is looked up through the enemy component, so the same object is
		// passed back to the getter.
		GE_GameData.setEnemyDiscovered(enemy);
		
		Assert.Equal(new int[] { 2, 4, 9, 1 }, new int[] { GE_GameData.getFreeRevivesUsed(), GE_GameData.getDaysPlayed("2026"), GE_GameData.getAchievementData("kills"), GE_GameData.getGibAmount() });
		Assert.True(GE_GameData.getAskedToReview());
		Assert.True(GE_GameData.getEnemyDiscovered(enemy));
		GE_GameData.resetFreeRevivesUsed();
		Assert.Equal(0, GE_GameData.getFreeRevivesUsed());
	}
	
	[Fact]
	public void TheGameCountsAsPurchasedOnlyForInstallsBeforeTheCutoff() {
		Game.Start();
		Assert.Equal(new DateTime(2014, 6, 23), GE_GameData.game_install_date);
		Assert.True(GE_GameData.game_is_purchased);
		
		GE_GameData.game_install_date = new DateTime(2021, 3, 9);
		Assert.Equal(new DateTime(2021, 3, 9), GE_GameData.game_install_date);
		// game_is_purchased is worked out from game_install_date, so setting a later install date
		// turns it false.
		Assert.False(GE_GameData.game_is_purchased);
	}
}
