/*
 * Holds the game's inspector-assigned prefabs, materials, shaders and colours, and loads the
 * sounds, hero voice lists, sprite atlases and bitmap fonts they rely on. initialInit must run
 * first: it sets the static instance that sfx and instance read, and loads the first atlas. Then
 * the init coroutine loads the rest and builds the name-keyed dictionaries that the get/check
 * lookups read, so those lookups need init to have reached the matching step. The paired
 * Load/Unload methods swap atlas sheets in and out for each screen, and several pairs share a
 * sheet.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class OTTTDAssets : MonoBehaviour {
    /// <summary>
    /// Null until initialInit runs; the instance property and sfx read it.
    /// </summary>
    static private OTTTDAssets _instance;
    
	public Texture test;
	
	#region -- Sounds --
	
	[SerializeField]
	private SoundEffectsList soundEffects;
	
	/// <summary>
	/// Reads through instance, so using it before initialInit has run dereferences null.
	/// </summary>
	public static SoundEffectsList sfx {
		get {
			return instance.soundEffects;
		}
	}
	
	#endregion
	
	#region -- Fonts --
	
	/// <summary>
	/// These strings repeat the literals that init passes to MGBitmapFontLoader.loadSheet, so
	/// renaming a font means changing both places.
	/// </summary>
	public static string font_heading 	= "font_OTTTD_heading";
	public static string font_subHeading= "font_OTTTD_subHeading";
	public static string font_body 		= "font_OTTTD_body";
	
	#endregion
	
	#region -- Colors --
    
    /// <summary>
    /// Each of these greys has the same value in all four channels, alpha included.
    /// </summary>
    public static Color gcol_transparency25 = new Color(0.25f, 0.25f, 0.25f, 0.25f);
    public static Color gcol_transparency50 = new Color(0.50f, 0.50f, 0.50f, 0.50f);
    public static Color gcol_transparency75 = new Color(0.75f, 0.75f, 0.75f, 0.75f);
    public static Color gcol_transparencyThird = new Color(0.33333334f, 0.33333334f, 0.33333334f, 0.33333334f);

	public static Color gcol_healthRed 	= new Color(0.9254902f, 0.18039216f, 0.1764706f, 1.0f);
	public static Color gcol_healthGreen= new Color(0.19215687f, 0.8392157f, 0.24313726f, 1.0f);
	
	public static Color gcol_btnBlue	= new Color(0.11764706f, 0.7294118f, 0.9137255f, 1.0f);
	public static Color gcol_btnOrange 	= new Color(0.9725490f, 0.7254902f, 0.29411766f, 1.0f);
	public static Color gcol_uiTeal 	= new Color(0.11764706f, 0.9098039f, 0.7490196f, 1.0f);
	public static Color gcol_uiRed 		= new Color(0.8784314f, 0.23921569f, 0.16470589f, 1.0f);
	
	public static Color gcol_dmgImpact 	= new Color(0.8627451f, 0.9098039f, 0.1882353f, 1.0f);
	public static Color gcol_dmgEnergy 	= new Color(0.0f, 1.0f, 0.9725490f, 1.0f);
	public static Color gcol_dmgFire 	= new Color(0.88235295f, 0.39215687f, 0.12156863f, 1.0f);

	public static Color gcol_btnTextLabelDarkBlue = new Color(0.07058824f, 0.27058825f, 0.50196078f, 1.0f);
	
	public static Color gcol_bgDarken = new Color(0.23529412f, 0.23529412f, 0.23529412f, 1);
	
	public static Color gcol_deepBlue = new Color(0.023529412f, 0.07450981f, 0.20784314f, 1.0f);
	public static Color gcol_deepRed = new Color(0.105882354f, 0.007843138f, 0.0f, 1f);
	
	/// <summary>
	/// Color is a struct, so these copy the button colours once, at static initialisation;
	/// reassigning gcol_btnBlue or gcol_btnOrange later does not change them.
	/// </summary>
	public static Color gcol_ref_passiveSkillColor = gcol_btnBlue;
	public static Color gcol_ref_activeSkillColor = gcol_btnOrange;
	
	public static Color HUD_Blue = new Color(0.0f, 0.73f, 1.0f, 0.5f);
	public static Color HUD_Blue_10A = new Color(0.0f, 0.73f, 1.0f, 0.1f);
	
	#endregion
	
	#region TEXTURE_SETTINGS

	/// <summary>
	/// These are passed as the third argument of every loadSheet and unloadSheet call here, and
	/// each sheet is unloaded with the same flag it was loaded with.
	/// </summary>
	private static bool CONST_2X_ENABLED = true;
	private static bool CONST_2X_DISABLED = false;

	#endregion
	
	/// <summary>
	/// Call this before init and before anything reads instance or sfx, since it is what stores the
	/// static instance.
	/// </summary>
	public void initialInit() {
		_instance = this;
		// The loader object is not kept; it is constructed before any static MGAtlasLoader call
		// this class makes.
		new MGAtlasLoader();
		
		// ui_01 stays loaded outside missions: LoadMissionTextures unloads it and
		// UnloadMissionTextures loads it again.
		MGAtlasLoader.loadSheet("spritesheets/", "ui_01", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	/// <summary>
	/// The caller drives this as a coroutine; the lookups below return nothing useful until it has
	/// passed the step that fills their dictionary.
	/// </summary>
	public IEnumerator init() {
		#region SOUNDS
		
		MGSoundManager.instance.loadSoundsInFolder("Sound");
		
		// Each yield hands back a rising number, from 15 up to 100, so the work is split into
		// steps; Unity itself treats a plain value as a one-frame wait, and a caller stepping the
		// enumerator by hand can read the number from Current.
		yield return 15;
		
		MGSoundManager.instance.loadSoundsInFolder("Music");
		
		yield return 30;
		
		// Each class name becomes a heroChatter key through Dictionary.Add, so running init a
		// second time on the same component throws on the first repeated class.
		loadHeroChatterForClass("assault");
		
		yield return 40;
		
		loadHeroChatterForClass("bombardier");
		
		yield return 45;
		
		loadHeroChatterForClass("engineer");
		
		yield return 50;
		
		loadHeroChatterForClass("recon");
		
		yield return 55;
		
		loadHeroChatterForClass("rocketeer");
		
		yield return 60;
		
		loadHeroChatterForClass("saboteur");
		
		yield return 65;
		
		loadHeroChatterForClass("scientist");
		
		yield return 70;
		
		#endregion
		
		#region IMAGES (SPRITESHEETS)
		
		// Each sheet is given its own shader name; gp_fx_cutout_A is the only one here loaded with
		// the 2x flag off.
		MGAtlasLoader.loadSheet("spritesheets/", "ui_shared", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
		MGAtlasLoader.loadSheet("spritesheets/", "ui_depth", CONST_2X_ENABLED, "Unlit/TransparentWithDepthBuffer");
		MGAtlasLoader.loadSheet("spritesheets/", "gp_fx_cutout_A", CONST_2X_DISABLED, "Custom/simpleADD");

		yield return 80;

		#endregion
		
		#region BITMAP FONTS
		
		// As with the atlas loader, the font loader object is created and dropped before its
		// static loadSheet calls.
		new MGBitmapFontLoader();

		MGBitmapFontLoader.loadSheet("bitmapFonts/", "font_OTTTD_heading");
		MGBitmapFontLoader.loadSheet("bitmapFonts/", "font_OTTTD_subHeading");
		MGBitmapFontLoader.loadSheet("bitmapFonts/", "font_OTTTD_body");
		
		yield return 85;
		
		#endregion

		// Shader.Find returns null when no shader has that name; init then logs and goes on, and
		// addHitMaterialToLookup will return null.
		hitShader = Shader.Find("spriteAtlasOpaque_lighten");
		if(!hitShader) {
			Debug.LogError("GE_Assets > failed to find hit shader (spriteAtlasOpaue_lighten)");
		}
		
		_materialLookup = new Dictionary<string, Material>();
		// A repeated material name is logged and skipped, so the first material with that name in
		// the list wins.
		foreach(Material m in materialLookups) {
			if(!_materialLookup.ContainsKey(m.name)) {
				_materialLookup.Add(m.name, m);
			}
			else {
				Debug.LogError("trying to add two material lookups with the same name: "+m.name);
			}
		}
		
		// Both caches start empty here and are filled on demand by getBackfaceMaterial and
		// addHitMaterialToLookup.
		_backfaceMaterials = new Dictionary<string, Material>();
		hitMaterialLookup = new Dictionary<string, Material>();
		
		_gameLevelDictionary = new Dictionary<string, Transform>();
		// Unlike the material list, Dictionary.Add throws ArgumentException on a repeated name, so
		// two levels (or towers, weapons or armour pieces) with the same object name stop init at
		// this point.
		foreach(Transform t in gameLevels) {
			_gameLevelDictionary.Add(t.name, t);
		}

		_towerPrefabDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in towerPrefabs) {
			_towerPrefabDictionary.Add(t.name, t);
		}

		_heroWeaponsDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in heroWeapons) {
			_heroWeaponsDictionary.Add(t.name, t);
		}

		_heroArmourDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in heroArmour) {
			_heroArmourDictionary.Add(t.name, t);
		}
		
		// This second pass builds fresh dictionaries from the same lists and replaces the ones
		// built above, hitMaterialLookup included; the armour and backface dictionaries are only
		// built once, above.
		hitShader = Shader.Find("spriteAtlasOpaque_lighten");
		if(!hitShader) {
			Debug.LogError("GE_Assets > failed to find hit shader (spriteAtlasOpaue_lighten)");
		}
		
		_materialLookup = new Dictionary<string, Material>();
		foreach(Material m in materialLookups) {
			if(!_materialLookup.ContainsKey(m.name)) {
				_materialLookup.Add(m.name, m);
			}
			else {
				Debug.LogError("trying to add two material lookups with the same name: "+m.name);
			}
		}
		
		hitMaterialLookup = new Dictionary<string, Material>();
		
		_gameLevelDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in gameLevels) {
			_gameLevelDictionary.Add(t.name, t);
		}

		_towerPrefabDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in towerPrefabs) {
			_towerPrefabDictionary.Add(t.name, t);
		}

		_heroWeaponsDictionary = new Dictionary<string, Transform>();
		foreach(Transform t in heroWeapons) {
			_heroWeaponsDictionary.Add(t.name, t);
		}
		
		yield return 90;

		// The keys are the same class names used for hero chatter and by getHeroTransformByName;
		// each value is the inspector list object itself, not a copy.
		_armourSets = new Dictionary<string, List<MeshFilter>>();
		_armourSets.Add("recon", suit_reconDefault);
		_armourSets.Add("saboteur", suit_saboteurDefault);
		_armourSets.Add("rocketeer", suit_rocketeerDefault);
		_armourSets.Add("engineer", suit_engineerDefault);
		_armourSets.Add("assault", suit_assaultDefault);
		_armourSets.Add("bombardier", suit_bombadierDefault);
		_armourSets.Add("scientist", suit_scientistDefault);
		
		// Both enemy lists go into one dictionary, so an enemy with the same name in both lists
		// makes Add throw.
		enemyPrefabs = new Dictionary<string, Transform>();
		foreach(Transform t in enemyList_steamCrust) {
			enemyPrefabs.Add(t.name, t);
		}
		foreach(Transform t in enemyList_horror) {
			enemyPrefabs.Add(t.name, t);
		}
		
		yield return 95;
		
		// Created empty; nothing shown in this class adds to it.
		t3DInstanceDictionry = new Dictionary<string, Transform>();
		
		yield return 100;
	}
	
	/// <summary>
	/// Results are cached by the original material's name, so two different materials that share a
	/// name get the same backface material. Example: the first call for a material named "crab"
	/// builds one and stores it under "crab"; later calls return that same object. Needs init to
	/// have created the cache.
	/// </summary>
	public Material getBackfaceMaterial(Material originalMaterial) {
		if(_backfaceMaterials.ContainsKey(originalMaterial.name)) {
			return _backfaceMaterials[originalMaterial.name];
		}
		
		// The new material is then given the double-sided shader and the original's main texture;
		// other properties of the original are not copied.
		Material m = new Material(originalMaterial.name+"_backface");
		m.shader = deadUnitDoubleSidedShader;
		m.mainTexture = originalMaterial.mainTexture;
		
		_backfaceMaterials.Add(originalMaterial.name, m);
		
		return m;
	}
	
	#region -- Import futsures for Mission 1 --
	/// <summary>
	/// ui_inGame_A and ui_skillIcons are also loaded by LoadEncyclopediaTextures and
	/// LoadHeroViewTextures, using the same path and flag.
	/// </summary>
	public void LoadMissionTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_inGame_A", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
		
		MGAtlasLoader.loadSheet("spritesheets/", "gp_fxAdd", CONST_2X_DISABLED, "Custom/simpleADD");
		MGAtlasLoader.loadSheet("spritesheets/", "gp_fx_trans", CONST_2X_DISABLED, string.Empty); 
		
		MGAtlasLoader.loadSheet("spritesheets/", "ui_skillIcons", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
		
		// Unloading ui_01 here pairs with reloading it in UnloadMissionTextures, so these two
		// calls should stay balanced.
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_01", CONST_2X_ENABLED);
	}
	
	/// <summary>
	/// Reverses LoadMissionTextures exactly, with the same names and flags, and then brings back
	/// ui_01.
	/// </summary>
	public void UnloadMissionTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_inGame_A", CONST_2X_ENABLED);
		MGAtlasLoader.unloadSheet("spritesheets/", "gp_fxAdd", CONST_2X_DISABLED);
		MGAtlasLoader.unloadSheet("spritesheets/", "gp_fx_trans", CONST_2X_DISABLED);
		
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_skillIcons", CONST_2X_ENABLED);
		
		MGAtlasLoader.loadSheet("spritesheets/", "ui_01", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	
	/// <summary>
	/// ui_skillIcons is also loaded and unloaded by the mission pair, so the two pairs operate on
	/// one sheet name.
	/// </summary>
	public void LoadHeroViewTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_skillIcons", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
		MGAtlasLoader.loadSheet("spritesheets/", "ui_weapons", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
		MGAtlasLoader.loadSheet("spritesheets/", "ui_armour", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	public void UnloadHeroViewTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_skillIcons", CONST_2X_ENABLED);
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_weapons", CONST_2X_ENABLED);
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_armour", CONST_2X_ENABLED);
	}
	
	
	public void LoadIAPTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_iAP", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	public void UnloadIAPTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_iAP", CONST_2X_ENABLED);
	}
	
	public void LoadTitleTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_title", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	public void UnloadTitleTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_title", CONST_2X_ENABLED);
	}
	
	
	public void LoadCreditsTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_credits", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	public void UnloadCreditsTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_credits", CONST_2X_ENABLED);
	}
	
	/// <summary>
	/// This uses the same sheet and flag as LoadMissionTextures, so the encyclopedia and mission
	/// pairs load and unload one shared sheet.
	/// </summary>
	public void LoadEncyclopediaTextures()
	{
		MGAtlasLoader.loadSheet("spritesheets/", "ui_inGame_A", CONST_2X_ENABLED, "Custom/MGBasic_VColor_TexAlphaMask");
	}
	
	public void UnloadEncyclopediaTextures()
	{
		MGAtlasLoader.unloadSheet("spritesheets/", "ui_inGame_A", CONST_2X_ENABLED);
	}
	#endregion
	
	/// <summary>
	/// Creates a tinted copy of m using hitShader, with the same main texture. It registers m under
	/// its own name and the copy under name + "_hit", and returns the copy. Example: "crab"
	/// registers "crab" and "crab_hit".
	/// </summary>
	public Material addHitMaterialToLookup(Material m) {
		if(hitShader != null) {
			Material hitM = new Material( hitShader );
			hitM.name = m.name+"_hit";
			hitM.SetTexture("_MainTex", m.mainTexture);
			// Dictionary.Add throws if a material with this name was already registered, so call
			// this once for each material name after init has created the dictionary.
			hitMaterialLookup.Add(m.name, m);
			hitMaterialLookup.Add(m.name+"_hit", hitM);
			return hitM;
		}
		// With no hit shader, nothing is registered and callers get null.
		return null;
	}
	
	#region -- materials --
	public Material sc_enviro_atlas;
		
	public Material mat_maskOccluder;
	
	#endregion
	
	#region -- world / mission maps --
	
	public Transform worldMap_steamCrust;
	
	public Transform TEMP_hc_hero_engineerBackpack;
	
	public Material mat_horrorExplosion;
	
	public Transform mapMarker;
	public Transform mapMarkerPassed;
	public Transform mapMarkerLocked;

	public Transform screenLayout_missionView;

	public List<Transform> gameLevels;
	
	private Dictionary<string, Transform> _gameLevelDictionary;

	public void auditMissionFiles(List<string> inMapNames) {
	}
	
	/// <summary>
	/// Logs an error as well as returning false, so it is not a silent check.
	/// </summary>
	public bool levelNameIsValidAndExists(string inName) {
		if(!_gameLevelDictionary.ContainsKey(inName)) {
			Debug.LogError("no level exists with the name: "+inName);
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Returns null, with a logged error, for an unknown level; callers must check the result
	/// before using it.
	/// </summary>
	public Transform getLevelByName(string inName) {
		if(!_gameLevelDictionary.ContainsKey(inName)) {
			Debug.LogError("no level exists with the name: "+inName);
			return null;
		}
		return _gameLevelDictionary[inName];
	}
	
	#endregion

	#region -- unit materials --
	public Material mat_unit_undicovered;
	
	public Material mat_fx_colorgeo_ADD;
	public Material mat_fx_colorgeo_NORM;
	public Material mat_fx_rim;
	
	public Material mat_transWhite;
	public Material mat_stealth;
	public Material mat_villain;
	
	public Material mat_impact;
	public Material mat_electro;
	public Material mat_fire;
	public Material mat_quatum;
	public Material mat_glowRed;
	public Material mat_bombardierHead;
	public Material mat_saboteurBackpack;
	
	public Material mat_explosion3;
	
	public List<Material> baseUnitMaterials;
	/// <summary>
	/// Filled by addHitMaterialToLookup with pairs of entries: the original under its name and the
	/// hit copy under name + "_hit".
	/// </summary>
	public Dictionary<string, Material> hitMaterialLookup;
	
	/// <summary>
	/// Hidden from the inspector because init assigns it with Shader.Find.
	/// </summary>
	[HideInInspector]
	public Shader hitShader;

	#endregion
	
	#region -- shadows --
	public Transform smallShadow;
	#endregion
	#region -- fx --
	public Transform fx_fluxReverser;
	public Transform fx_basicShield;
	public Transform fx_lootCollect;


	public Transform fx_fireBlob;
	public Transform fx_fireBlobBig;

	public Transform fx_brightEnergyLine;
	public Transform fx_explosionHemisphere;
	public Transform fx_explosionFullSphere;
	public Transform fx_groundSmokeSplash;

	public Transform fx_particleExplosionImpact;
	public Transform fx_particleExplosionElectro;
	public Transform fx_particleExplosionFire;
	public Transform fx_particleExplosionHorror;
	
	public Transform falloffCylinder_rimFX;
	public Transform blackPlane;
	
	#endregion
	#region -- ground --
	public Transform ground_steamcrust;
	public Transform ground_horror;
	public Transform ground_robo;
	#endregion
	#region -- splatter --
	public List<Transform> splatter_blood;
	#endregion
	#region -- towers --

	public List<Transform> towerPrefabs;
		
	private Dictionary<string, Transform> _towerPrefabDictionary;
	
	/// <summary>
	/// Returns null for an unknown tower name; the dictionary is keyed by each prefab's object
	/// name.
	/// </summary>
	public Transform getTowerTransformByLookup(string inTowerName) {
		if(!_towerPrefabDictionary.ContainsKey(inTowerName)) {
			Debug.LogError("bad tower lookup: "+inTowerName);
			return null;
		}
		return _towerPrefabDictionary[inTowerName];
	}
	
	#endregion

	#region -- enemies --	
	/// <summary>
	/// Public, but init replaces it with a new dictionary built from the two enemy lists, so
	/// entries added before that are lost.
	/// </summary>
	public Dictionary<string, Transform> enemyPrefabs;
	public List<Transform> enemyList_steamCrust;
	public List<Transform> enemyList_horror;
	
	/// <summary>
	/// Returns null for an unknown name; the keys are the prefabs' object names from both enemy
	/// lists.
	/// </summary>
	public Transform getEnemyTransformByLookup(string inEnemy) {
		if(!enemyPrefabs.ContainsKey(inEnemy)) {
			Debug.LogError("bad enemy lookup: "+inEnemy);
			return null;
		}
		return enemyPrefabs[inEnemy];
	}
	#endregion
	#region -- heros --

	public Transform herocorp_hq;
	public Transform herocorp_tank;
	public Transform herocorp_chopper;
	public Transform herocorp_defenderMine;
	public Transform[] herocorp_velocadrones;
	public Transform misc_scientistTentacle;

	//----------------------------------------------------------------
	
	public Transform hero_recon;
	public Transform hero_saboteur;
	public Transform hero_rocketeer;
	public Transform hero_engineer;
	public Transform hero_assault;
	public Transform hero_bombardier;
	public Transform hero_scientist;
		
	public List<MeshFilter> suit_reconDefault;
	public List<MeshFilter> suit_saboteurDefault;
	public List<MeshFilter> suit_rocketeerDefault;
	public List<MeshFilter> suit_engineerDefault;
	public List<MeshFilter> suit_assaultDefault;
	public List<MeshFilter> suit_bombadierDefault;
	public List<MeshFilter> suit_scientistDefault;

	public List<MeshFilter> lightHeroSuitB;
	public List<MeshFilter> mediumHeroSuitB;
	public List<MeshFilter> heavyHeroSuitB;

	
	/// <summary>
	/// Keyed by hero class name and filled only in init.
	/// </summary>
	private Dictionary<string, List<MeshFilter>> _armourSets;
	
	public List<Transform> heroWeapons;
	private Dictionary<string, Transform> _heroWeaponsDictionary;

	public List<Transform> heroArmour;
	private Dictionary<string, Transform> _heroArmourDictionary;

	/// <summary>
	/// A quiet check with no logging, unlike getHeroWeaponByName, which logs an error on a miss.
	/// </summary>
	public bool checkWeaponExists(string inKey) {
		return _heroWeaponsDictionary.ContainsKey(inKey);
	}
	
	public Transform getHeroWeaponByName(string inKey) {
		if(_heroWeaponsDictionary.ContainsKey(inKey)) {
			return _heroWeaponsDictionary[inKey];
		}
		Debug.LogError("getWeaponByName > key not found: "+inKey);
		return null;
	}
	
	public bool checkArmourExists(string inKey) {
		return _heroArmourDictionary.ContainsKey(inKey);
	}
	
	public Transform getHeroArmourByName(string inKey) {
		if(_heroArmourDictionary.ContainsKey(inKey)) {
			return _heroArmourDictionary[inKey];
		}
		Debug.LogError("getArmourByName > key not found: "+inKey);
		return null;
	}
	
	/// <summary>
	/// A found key returns the stored inspector list itself, so changes to it change that suit_
	/// field.
	/// </summary>
	public List<MeshFilter> getHeroArmourSetByName(string inKey) {
		if(_armourSets.ContainsKey(inKey)) {
			return _armourSets[inKey];
		}
		Debug.LogError("getArmourSetByName > key not found: "+inKey);
		// A miss returns a new empty list rather than null, so callers can iterate the result
		// without a null check.
		return new List<MeshFilter>();
	}
	
	/// <summary>
	/// Maps the same seven class names used elsewhere to their inspector prefabs; any other name,
	/// in any other casing, logs an error and returns null.
	/// </summary>
	public Transform getHeroTransformByName(string inName) {
		switch(inName) {
			case "assault":
				return hero_assault;
			case "bombardier":
				return hero_bombardier;
			case "recon":
				return hero_recon;
			case "saboteur":
				return hero_saboteur;
			case "rocketeer":
				return hero_rocketeer;
			case "engineer":
				return hero_engineer;
			case "scientist":
				return hero_scientist;
		}
		Debug.LogError("could not get hero transform for name: "+inName);
		return null;
	}
	
	#endregion
	
    #region -- hero voices --
    /// <summary>
    /// Indexed first by hero class and then by chatter key, each holding the list returned for that
    /// voice folder. Filled during init.
    /// </summary>
    public Dictionary<string, Dictionary<string, List<string>>> heroChatter = new Dictionary<string, Dictionary<string, List<string>>>();
    
    /// <summary>
    /// Registers the class before filling its inner dictionary; a second call for the same class
    /// throws on Add.
    /// </summary>
    private void loadHeroChatterForClass(string inClassName) {
        Dictionary<string, List<string>> soundsPath = new Dictionary<string, List<string>>();
        heroChatter.Add(inClassName, soundsPath);

        soundsPath.Add("afterKilling",  loadHeroChatterForType(inClassName, "afterkilling"));
        soundsPath.Add("awaitOrder", 	loadHeroChatterForType(inClassName, "awaitOrder"));
        soundsPath.Add("death", 		loadHeroChatterForType(inClassName, "death"));
        soundsPath.Add("defeat", 		loadHeroChatterForType(inClassName, "defeat"));
        soundsPath.Add("fallenAlly", 	loadHeroChatterForType(inClassName, "fallenAlly"));
        soundsPath.Add("greeting", 		loadHeroChatterForType(inClassName, "greeting"));
        soundsPath.Add("hurt", 		loadHeroChatterForType(inClassName, "hurt"));
        soundsPath.Add("idle", 		loadHeroChatterForType(inClassName, "idle"));
        soundsPath.Add("receiveOrder", 		loadHeroChatterForType(inClassName, "receiveOrder"));
        soundsPath.Add("taunt", 		loadHeroChatterForType(inClassName, "taunt"));
        soundsPath.Add("victory", 		loadHeroChatterForType(inClassName, "victory"));
		soundsPath.Add("usePower",		loadHeroChatterForType(inClassName, "usePower"));
		
        // This folder is loaded through the sound manager, but its list is not stored, so
        // heroChatter has no entry for it.
        loadHeroChatterForType(inClassName, "specialCase");
    }
    
    /// <summary>
    /// Builds a folder path from class and type, for example "recon" and "taunt" give
    /// "hero_voices/recon/taunt".
    /// </summary>
    private List<string> loadHeroChatterForType(string inClassName, string inChatterType) {
        return MGSoundManager.instance.loadSoundsInFolder("hero_voices/"+inClassName+"/"+inChatterType);
    }
    
    #endregion
	#region -- shrapnell --

	public List<Transform> shrap_steamCrust_pinata;
	public List<Transform> shrap_steamCrust_fish;
	public List<Transform> shrap_steamCrust_crustacean;
	public List<Transform> shrap_steamCrust_goldArmor;
	public List<Transform> shrap_horror_meaty;

	public List<Transform> shrap_hero;
	public List<Transform> shrap_mechanical;
	
	public Transform shrap_impactBulletCasing;
	public Transform shrap_energyBulletCasing;
	
	#endregion
	#region -- dynamics --
	
	public Transform tower_installPoint;
	
	public Transform dynForce_fluxShockwave;
	public Transform dynForce_satCannon;
	public Transform dynForce_disruptionField;
	public Transform dynForce_quantumField;
	public Transform dynForce_cloakingField;

	#endregion
	#region -- offHand tools --
	
	public Transform offHandTool_repairGun;
	
	#endregion
	#region -- guns --
	public Transform enemywpn_tankCannonA;
	public Transform enemywpn_acDoubleBarrel;
	
	#endregion

	#region -- projectiles --
	
	public Transform delayedTowerDeployment;
	
	public Transform projectile_fireBomb;
	public Transform projectile_electroBomb;
	public Transform projectile_impactBomb;
	public Transform projectile_LRM;
	public Transform projectile_landMine;
	public Transform projectile_fireMine;

	#endregion
	#region -- loot --
	
	public Transform lootCoin;

	#endregion
	#region -- ui --
	
	public Transform ui_selectionRing;
	public Transform ui_selectionRingUnit;
	public Transform ui_groundTipMarker;
	
	public Transform ui_rangeDisplay;
	public Transform ui_towerBuildCard;
	public Transform ui_towerRepairCard;
	public Transform ui_towerUpgradeCard;
	public Transform ui_towerSellCard;
	public Transform ui_heroPortrait;
	public Transform ui_hqHealthBar;
	public Transform ui_heroAbility;
	public Transform ui_hqButton;
	public Transform ui_hqInventoryObj;
	public Transform ui_unitDisplayPanel;
	public Transform ui_verticalPercentageBar;
	public Transform ui_wpndmgPie;
	public Transform ui_towerBuildInfo;
	public Transform ui_tipBox;
	
	public Transform screenHUD_cashWaveBG;
	public Transform screenHUD_nextWaveBtn;
	public Transform screenHUD_enemyMark;
	
	public Transform mapHUD_destinationLocator;
	public Transform mapHUD_labeledMarker;
	public Transform mapHUD_incomingDeployment;
	public Transform mapHUD_enemySeekerMarker;
	public Transform mapHUD_markEnemyDisplay;
	public Transform mapHUD_groundTargetWarningBlip;
	
	#endregion

	#region -- planets --
	public Transform planetPrefabSteamcrust;
	public Transform planetPrefabHorror;

	#endregion
	#region --shaders--
	public Shader deadUnitDisolveShaderDiffuse;
	public Shader deadUnitDisolveShaderTransparent;
	public Shader deadUnitDoubleSidedShader;
	
	public Texture2D deadUnitDisolveTexture;
	
	#endregion	
	
	#region -- 3d tempalte pool --
	/// <summary>
	/// Created empty at the end of init, which replaces any earlier contents.
	/// </summary>
	public Dictionary<string, Transform> t3DInstanceDictionry;
	
	public List<Transform> t3DInstanceList;
	
	#endregion
	
	#region -- material pool --
	/// <summary>
	/// Each material's name is its key in _materialLookup, built in init.
	/// </summary>
	public List<Material> materialLookups;
	private Dictionary<string, Material> _materialLookup;
	/// <summary>
	/// A miss logs a warning, not an error, and returns null.
	/// </summary>
	public Material getMaterialByName(string inName) {
		if(_materialLookup.ContainsKey(inName)) {
			return _materialLookup[inName];
		}
		Debug.LogWarning("could not find material: "+inName);
		return null;
	}
	/// <summary>
	/// Keyed by the original material's name; getBackfaceMaterial is its only reader and writer.
	/// </summary>
	private Dictionary<string, Material> _backfaceMaterials;
	
	#endregion
	
	#region -- mission transitions --
	public Transform gameIntro;
	#endregion
	
	#region -- auto loaded stuff --
	
	public Color color_fx_shockBolts;
	public Color color_fx_flux;
	public Color color_phys;
	public Color color_en;
	public Color color_fire;
	
	private static Dictionary<string, int> ap;
	
	/// <summary>
	/// Moves the x coordinates of UV set 0 inward in place. Vertices 0 and 2 move by w / sw ×
	/// inLeft, and vertices 1 and 3 move back by w / sw × inRight. Example: w = 64, sw = 128,
	/// inLeft = 0.1 adds 0.05. The change is made to the loader's sprite data, so repeat calls add
	/// up and affect every later user of that sprite. An unknown sprite name does nothing and logs
	/// nothing.
	/// </summary>
	public void contractUVsHorizontal( string spriteName, float inLeft, float inRight )
	{
		MGSpriteData spriteData = MGAtlasLoader.getSpriteNamed( spriteName );
		
		if( spriteData != null )
		{
			// The casts to float keep the ratio from being computed in integer division.
			spriteData.getUVs(0)[0].x += (float)spriteData.w / (float)spriteData.sw * inLeft;
			spriteData.getUVs(0)[1].x -= (float)spriteData.w / (float)spriteData.sw * inRight;
			spriteData.getUVs(0)[2].x += (float)spriteData.w / (float)spriteData.sw * inLeft;
			spriteData.getUVs(0)[3].x -= (float)spriteData.w / (float)spriteData.sw * inRight;
		}
	}
	
	/// <summary>
	/// Vertical counterpart of contractUVsHorizontal. Vertices 0 and 1 move down by h / sh × inTop,
	/// and vertices 2 and 3 move up by h / sh × inBottom. Example: h = 32, sh = 64, inTop = 0.2
	/// lowers the first pair by 0.1.
	/// </summary>
	public void contractUVsVertical( string spriteName, float inTop, float inBottom )
	{
		MGSpriteData spriteData = MGAtlasLoader.getSpriteNamed( spriteName );
		
		if( spriteData != null )
		{
			// This also edits the shared UV data in place, so calling it twice contracts the
			// sprite twice.
			spriteData.getUVs(0)[0].y -= (float)spriteData.h / (float)spriteData.sh * inTop;
			spriteData.getUVs(0)[1].y -= (float)spriteData.h / (float)spriteData.sh * inTop;
			spriteData.getUVs(0)[2].y += (float)spriteData.h / (float)spriteData.sh * inBottom;
			spriteData.getUVs(0)[3].y += (float)spriteData.h / (float)spriteData.sh * inBottom;
		}
	}
	
	#endregion

	#region -- singleton --
	
	/// <summary>
	/// Returns null until initialInit has run.
	/// </summary>
	static public OTTTDAssets instance {
		get {
			return _instance;
		}
	}
	#endregion

}
