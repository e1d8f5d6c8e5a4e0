/*
 * Checks through xUnit what starting the game sets up: the static OTTTDAssets.instance, the
 * GE_GameData tables for towers, levels, XP and abilities, asset lookups by name and their error
 * lines on a miss, the sprite sheets each screen loads and drops, UV contraction, hero voice lines
 * and planet prefabs. Each test goes through Game.Start, which wipes PlayerPrefs and runs the
 * optional scene callback before GE_Main is added. It then calls
 * GE_GameData.clearListsAndDictionaries. Tests that need files write them into the output's
 * Resources folder with Game.WithResources, which puts back what was there afterwards. Game.Errors
 * captures standard error, where the Debug stub writes LogError.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AssetTests {
	[Fact]
	public void StartRunsBothInitsToTheirEnd() {
		// assets is set inside the lambda so that, once Game.Errors returns, it can be compared
		// with the static instance.
		OTTTDAssets assets = null;
		string errors = Game.Errors(() => assets = Game.Start(a => a.gameLevels.Add(Game.Prefab("tutorial"))));
		
		// An empty capture means nothing was written to standard error while both components
		// started.
		Assert.Equal(string.Empty, errors);
		Assert.Same(assets, OTTTDAssets.instance);
		Assert.Equal(20000, GE_GameData.xpLookupTable[10]);
		Assert.Equal("Basic Tower", GE_GameData.getStringValForTower("basicTower", "buildName"));
		// The game data gives 25 campaign and 5 endless levels, even though the scene holds only
		// the one tutorial level prefab.
		Assert.Equal(25, GE_GameData.getCampaignLevels().Count);
		Assert.Equal(5, GE_GameData.getEndlessLevels().Count);
		Assert.Equal(5, GE_GameData.assaultAbilities.Count);
		Assert.NotEmpty(GE_GameData.GetRandomFreeReviveMessage());
		Assert.NotNull(assets.getLevelByName("tutorial"));
		Assert.NotNull(assets.t3DInstanceDictionry);
	}
	
	[Fact]
	public void TowerDataAnswersForEachTowerAndZeroForAMiss() {
		Game.Start();
		
		Assert.Equal(100f, GE_GameData.getFloatValForTower("basicTower", "cost"));
		Assert.Equal(-0.1f, GE_GameData.getFloatValForTower("basicTower", "reloadTimeInc"));
		Assert.Equal("teslaTower", GE_GameData.getStringValForTower("basicTower", "transformLinkB"));
		Assert.Equal(string.Empty, GE_GameData.getStringValForTower("teslaTower", "transformLinkA"));
		Assert.Equal("fire", GE_GameData.getStringValForTower("flameTower", "dmgType"));
		// Walks every towerArchType value. Each enum name must come back as the same value from
		// getTowerType and have a positive health entry, so adding an enum value also needs a
		// tower data entry with that name.
		foreach (GE_GameConst.towerArchType type in Enum.GetValues(typeof(GE_GameConst.towerArchType))) {
			Assert.Equal(type, GE_GameData.getTowerType(type.ToString()));
			Assert.True(GE_GameData.getFloatValForTower(type.ToString(), "health") > 0f);
		}
		
		// A missing tower or a missing key gives 0 for float lookups and an empty string for
		// string lookups, and nothing throws. Whether these misses log anything is not checked
		// here.
		Assert.Equal(0f, GE_GameData.getFloatValForTower("noTower", "cost"));
		Assert.Equal(0f, GE_GameData.getFloatValForTower("basicTower", "noKey"));
		Assert.Equal(string.Empty, GE_GameData.getStringValForTower("noTower", "icon"));
		Assert.Equal(string.Empty, GE_GameData.getStringValForTower("basicTower", "noKey"));
	}
	
	[Fact]
	public void AssetLookupsAnswerByNameAndLogAMiss() {
		// The material gets a texture so the test can check that the backface and hit copies share
		// it.
		Material unitMaterial = new Material("mat_unit");
		unitMaterial.mainTexture = new Texture2D();
		Transform ground = Game.Prefab("groundCrab");
		Transform flying = Game.Prefab("flyingSkull");
		OTTTDAssets assets = Game.Start(a => {
			a.gameLevels.Add(Game.Prefab("tutorial"));
			a.towerPrefabs.Add(Game.Prefab("basicTower"));
			a.enemyList_steamCrust.Add(ground);
			a.enemyList_horror.Add(flying);
			a.heroWeapons.Add(Game.Prefab("wpn_heavy_HCI_zappa"));
			a.heroArmour.Add(Game.Prefab("reconArmour_default"));
			// A MeshFilter named recon_helmet goes into suit_reconDefault, and
			// getHeroArmourSetByName("recon") is expected to return it first. The scientist set is
			// left unfilled and comes back empty, not null.
			a.suit_reconDefault.Add(new GameObject("recon_helmet").AddComponent<MeshFilter>());
			a.materialLookups.Add(unitMaterial);
			a.hero_scientist = Game.Prefab("hero_scientist");
		});
		
		Assert.True(assets.levelNameIsValidAndExists("tutorial"));
		Assert.Equal("basicTower", assets.getTowerTransformByLookup("basicTower").name);
		Assert.Same(ground, assets.getEnemyTransformByLookup("groundCrab"));
		Assert.Same(flying, assets.getEnemyTransformByLookup("flyingSkull"));
		Assert.True(assets.checkWeaponExists("wpn_heavy_HCI_zappa"));
		Assert.NotNull(assets.getHeroWeaponByName("wpn_heavy_HCI_zappa"));
		Assert.True(assets.checkArmourExists("reconArmour_default"));
		Assert.NotNull(assets.getHeroArmourByName("reconArmour_default"));
		Assert.Equal("recon_helmet", assets.getHeroArmourSetByName("recon")[0].name);
		Assert.Empty(assets.getHeroArmourSetByName("scientist"));
		Assert.Same(assets.hero_scientist, assets.getHeroTransformByName("scientist"));
		Assert.Same(unitMaterial, assets.getMaterialByName("mat_unit"));
		
		// The backface material is a copy named with a _backface suffix that shares the main
		// texture. It is cached, so a second call for the same material returns the same object.
		Material backface = assets.getBackfaceMaterial(unitMaterial);
		Assert.Equal("mat_unit_backface", backface.name);
		Assert.Same(unitMaterial.mainTexture, backface.mainTexture);
		Assert.Same(backface, assets.getBackfaceMaterial(unitMaterial));
		// addHitMaterialToLookup makes a _hit copy with the same texture and stores it in
		// hitMaterialLookup under that new name.
		Material hit = assets.addHitMaterialToLookup(unitMaterial);
		Assert.Equal("mat_unit_hit", hit.name);
		Assert.Same(unitMaterial.mainTexture, hit.mainTexture);
		Assert.Same(hit, assets.hitMaterialLookup["mat_unit_hit"]);
		
		// Nine misses run inside the capture, but exactly eight non-empty error lines are
		// expected, so these misses do not each write one line.
		string errors = Game.Errors(() => {
			Assert.False(assets.levelNameIsValidAndExists("noLevel"));
			Assert.Null(assets.getLevelByName("noLevel"));
			Assert.Null(assets.getTowerTransformByLookup("noTower"));
			Assert.Null(assets.getEnemyTransformByLookup("noEnemy"));
			Assert.False(assets.checkWeaponExists("noWeapon"));
			Assert.Null(assets.getHeroWeaponByName("noWeapon"));
			Assert.Null(assets.getHeroArmourByName("noArmour"));
			Assert.Empty(assets.getHeroArmourSetByName("noSet"));
			Assert.Null(assets.getHeroTransformByName("noHero"));
		});
		Assert.Equal(8, errors.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
		// This miss sits outside the capture, so anything it logs is not counted above.
		Assert.Null(assets.getMaterialByName("noMaterial"));
	}
	
	[Fact]
	public void EachScreenLoadsAndDropsItsSheets() {
		// Each sheet file is a 64 by 64 header plus one 8 by 8 sprite named after the sheet with
		// "_icon" added. Looking up that sprite therefore shows whether the sheet is loaded.
		List<string> files = new List<string>();
		foreach (string sheet in new string[] { "ui_01", "ui_inGame_A", "gp_fxAdd", "gp_fx_trans", "ui_skillIcons", "ui_weapons", "ui_armour", "ui_iAP", "ui_title", "ui_credits" }) {
			files.Add("spritesheets/" + sheet + ".txt");
			files.Add("64 64\n" + sheet + "_icon 0 0 8 8\n");
		}
		Game.WithResources(() => {
			OTTTDAssets assets = Game.Start();
			// ui_01 is already loaded by start-up alone.
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_01_icon"));
			
			assets.LoadMissionTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_inGame_A_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("gp_fxAdd_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("gp_fx_trans_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_skillIcons_icon"));
			// Loading the mission sheets drops ui_01, and unloading them brings it back, as
			// checked after UnloadMissionTextures.
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_01_icon"));
			assets.UnloadMissionTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_inGame_A_icon"));
			Assert.Null(MGAtlasLoader.getSpriteNamed("gp_fxAdd_icon"));
			Assert.Null(MGAtlasLoader.getSpriteNamed("gp_fx_trans_icon"));
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_skillIcons_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_01_icon"));
			
			// Some sheets are shared between screens: ui_skillIcons is loaded for both the mission
			// and the hero view, and ui_inGame_A for both the mission and the encyclopedia. Each
			// screen's unload drops them again, so the order of load and unload calls decides what
			// stays loaded.
			assets.LoadHeroViewTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_skillIcons_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_weapons_icon"));
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_armour_icon"));
			assets.UnloadHeroViewTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_skillIcons_icon"));
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_weapons_icon"));
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_armour_icon"));
			
			assets.LoadIAPTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_iAP_icon"));
			assets.UnloadIAPTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_iAP_icon"));
			
			assets.LoadTitleTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_title_icon"));
			assets.UnloadTitleTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_title_icon"));
			
			assets.LoadCreditsTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_credits_icon"));
			assets.UnloadCreditsTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_credits_icon"));
			
			assets.LoadEncyclopediaTextures();
			Assert.NotNull(MGAtlasLoader.getSpriteNamed("ui_inGame_A_icon"));
			assets.UnloadEncyclopediaTextures();
			Assert.Null(MGAtlasLoader.getSpriteNamed("ui_inGame_A_icon"));
		}, files.ToArray());
	}
	
	[Fact]
	public void ContractingASpriteMovesItsUVsInward() {
		Game.WithResources(() => {
			OTTTDAssets assets = Game.Start();
			// The sheet is 256 by 128, and btn_ok sits at x 64, y 64 with size 64 by 32. In UVs
			// that gives left 64/256 = 0.25, right 128/256 = 0.5, top 1 - 64/128 = 0.5 and bottom
			// 1 - 96/128 = 0.25. The corner order is top-left, top-right, bottom-left,
			// bottom-right.
			MGSpriteData sprite = MGAtlasLoader.getSpriteNamed("btn_ok");
			// The stub's getUVs returns the sprite's own array, so the checks after contracting
			// read the changed values through this same reference.
			Vector2[] uvs = sprite.getUVs(0);
			Assert.Equal(0.25f, uvs[0].x, 4);
			Assert.Equal(0.5f, uvs[1].x, 4);
			Assert.Equal(0.5f, uvs[0].y, 4);
			Assert.Equal(0.25f, uvs[2].y, 4);
			
			// The first argument moves the left or top edge and the second moves the right or
			// bottom edge, each as a fraction of the sprite's UV size. With a width of 0.25, left
			// moves in by 0.5 × 0.25 = 0.125 and right by 0.25 × 0.25 = 0.0625. The height is also
			// 0.25, so top drops by 0.125 and bottom rises by 0.0625.
			assets.contractUVsHorizontal("btn_ok", 0.5f, 0.25f);
			assets.contractUVsVertical("btn_ok", 0.5f, 0.25f);
			
			Assert.Equal(0.25f + 0.125f, uvs[0].x, 4);
			Assert.Equal(0.25f + 0.125f, uvs[2].x, 4);
			Assert.Equal(0.5f - 0.0625f, uvs[1].x, 4);
			Assert.Equal(0.5f - 0.0625f, uvs[3].x, 4);
			Assert.Equal(0.5f - 0.125f, uvs[0].y, 4);
			Assert.Equal(0.5f - 0.125f, uvs[1].y, 4);
			Assert.Equal(0.25f + 0.0625f, uvs[2].y, 4);
			Assert.Equal(0.25f + 0.0625f, uvs[3].y, 4);
			
			// An unknown sprite name must not throw; nothing else is asserted about it.
			assets.contractUVsHorizontal("noSprite", 1f, 1f);
		}, "spritesheets/ui_01.txt", "256 128\nbtn_ok 64 64 64 32\n");
	}
	
	[Fact]
	public void StartLoadsEachClassesHeroChatter() {
		Game.WithResources(() => {
			OTTTDAssets assets = Game.Start();
			
			// All 7 classes get an entry, and each class holds its chatter categories; scientist
			// has 12.
			Assert.Equal(7, assets.heroChatter.Count);
			Assert.Equal(12, assets.heroChatter["scientist"].Count);
			Assert.Equal(new List<string> { "hero_voices/recon/death/death_1", "hero_voices/recon/death/death_2" }, assets.heroChatter["recon"]["death"]);
			// The key afterKilling reads clips from the lower-case folder afterkilling. Paths are
			// the folder plus the clip name, without an extension.
			Assert.Equal(new List<string> { "hero_voices/recon/afterkilling/gotcha" }, assets.heroChatter["recon"]["afterKilling"]);
			// A class with no files still has its categories, each with an empty list.
			Assert.Empty(assets.heroChatter["assault"]["death"]);
		}, "Sound/click.wav", "", "Music/theme.ogg", "",
			"hero_voices/recon/death/death_1.wav", "", "hero_voices/recon/death/death_2.wav", "",
			"hero_voices/recon/afterkilling/gotcha.wav", "");
	}
	
	[Fact]
	public void GetPlanetPrefabGivesEachThemesPlanet() {
		OTTTDAssets assets = Game.Start(a => {
			a.planetPrefabSteamcrust = Game.Prefab("planet_steamcrust");
			a.planetPrefabHorror = Game.Prefab("planet_horror");
		});
		
		// Each ground theme must give exactly the prefab set on the matching field in the scene
		// callback.
		Assert.Same(assets.planetPrefabSteamcrust, GE_GameData.GetPlanetPrefab(GE_GameMap.GROUND_TEXTURE.steamCrust));
		Assert.Same(assets.planetPrefabHorror, GE_GameData.GetPlanetPrefab(GE_GameMap.GROUND_TEXTURE.horror));
	}
}
