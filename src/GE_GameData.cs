/*
 * Holds the game's static data and the current save slot's player state in static fields, and
 * wraps the key-value store used to persist them. init is a coroutine that has to run to
 * completion before most other methods work: it builds the XP table, the name pools, tower stats
 * parsed from an XML resource, the ability and skill type registries, the weapon and armour tier
 * sequences, the level lists and the bulletin texts. The hero team and the weapon and armour
 * inventories live in dictionaries keyed by integer ids. Load methods rebuild those dictionaries
 * from serialized strings, and changes to them persist only when the matching save method runs.
 * Currency, tech level and level records are written to storage at once by their setters, while
 * the factory methods build heroes, weapons and armour from the class and tier tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class GE_GameData : MonoBehaviour {
	
	public static float game_version = 1.27f;
	public static float minumDataVersion = 0.67f;
	
	/// <summary>
	/// Trademark sign appended after the brand name in the briefing, bulletin and class description
	/// texts built below.
	/// </summary>
	public static string TM = "™";
	
	#region gamemodel
	
	/// <summary>
	/// Tower stats filled in init. The outer key is each tower element's type attribute and the
	/// inner key is an attribute name. Values are boxed floats or strings depending on the key, and
	/// that decides which of the two tower getters can read them.
	/// </summary>
	static Dictionary<string, Dictionary<string, object>> _gameData;
	
	#endregion
	
	
	/// <summary>
	/// Full surname pool, made in init by splitting heroSurnames on commas. Entries are not trimmed
	/// and may contain spaces, as multi-word surnames do.
	/// </summary>
	static List<string> _heroSurnameList;
	/// <summary>
	/// Commas are the only separator init splits on, so a doubled comma in any of these strings
	/// would become an empty name that can be drawn.
	/// </summary>
	public static string heroSurnames =
	"jenkins,jones,quinn,warfriend,laughpain,ryu,truman,hook,kruger,urkle,oddman,poppins,shields,"
		+"drophammer,fenders,gattson,huge,kraemer,lupo,hurricane,hawk,zerks,cooper,vadar,boon,nihil,"
		+"miller,sutherman,swift,harper,the grey,powers,twist,the wolf,the mad,the second,the eighth,"
		+"bulletfist,moonflare,sunders,king,arcada,deltoro,thauron,vox,solaris,maelstrom,manvil,"
		+"longtooth,extreme,storm,tungsten,mercury,klang,splint,killswitch,dune,schippe,blaze,"
		+"hardstone,larks,knight,lopez,bane,yale,xanders,asmodus,cyrus,orion,theta,pluto,mars,"
		+"flinders,steel,epsilon,wolfram,schittze,lovejoy,crickets,north,monk,gibson,bravo,the hammer,"
		+"the kid,bravebeard,the wise,gumble,the strange,the manly,pope,ironhead,the loud,chumley,"
		+"crow,the cunning,shawshank,lonestar,butler,archer,phoenix,rivers,hale,riker,mcbane,phalanx,"
		+"hardfast,lister,rex,hedges,benson,cakes,brigs,overkill,spiff,noble,cross,clash,higs,jr,funk,"
		+"mason,diamond,sharp,alpha,tye,chunks,styles,trump,wellington,bower,stringer,neptune,hertz,"
		+"trope,the rock,hardblast,cliche,noblefist,blitz,spades,grinface,macho,kane,armada,jammer,"
		+"versis,munch,von broad,diesel,rogue,wandergun,vanman,hunter,chambers,justice,truth,highland,"
		+"chumston,brawnly,hound,defiance,vengeance,avengalist,smackdown,danger,pummel,pink,black,"
		+"clobber,spacelord,3000,cheese,carnage,kink,ripley,triumph,law,force,houser,suave,judgement,"
		+"freedom,willis,apex,damage,dragon,banshee,futuron,machine,catalyst,tornado,boom,flame,mega,"
		+"hellsong,kicks,fortune,quantum,flank,mcface,cipher,mcpunch,win,victory,flex,luther,sureshot,"
		+"dingus,jin,manhattan,cisco,thrace,boy,smith,incarnate,moonborn,x,raid,viking,dawn,vice,"
		+"virtuoso,centurion,chief,temple,ward,infinity,fist,vortex,mcpunchy,rampage,cobra,sampson,"
		+"rasczak,hoot,hicks,rambo,patton,mccoy,zoids,morehammer,fistman,fistfirst,freeman,stark,"
		+"gibs-a-lot,gibster,gibbles,scorchio";
	
	/// <summary>
	/// Fallback first-name pool, used for roughly a third of generated names and for any class that
	/// generateHeroName's switch does not match.
	/// </summary>
	static List<string> _genericHeroNameList;
	public static string genericHeroNames =
	"flappy,chuckles,pablo,gruff,giles,dusty,buster,jimmy,jonny,jet,chad,larry,pops,angry,old man,"
		+"yorrik,ulysses,velarys,hoons,niles,rauther,jackson,mr,sgt,brother,spike,crash,smash,bolt,"
		+"grud,blast,pierce,lance,gunther,klaus,lucky,gamble,old chum,patch,sid,apollo,ragnar,clutchy,"
		+"falcon,marlowe,happy,roman,hagar,max,jax,bud,kid,cryptic,rage,charlie,sonic,bishop,mercer,"
		+"clarence,logan,maverick,surge,galaxis,rain,mo,dog,retro,grim,mighty,danger,grave,rover,"
		+"meatbag,skully,victor,miles,magic,fearsome,buck,boy,iron,klaxon,curly,kutter,razor,roundhouse"
		+",super,glocks,dark,excelsior,flex,original,master,horrace,battle,slayer,harbinger,zim,"
		+"cyclone,floyd,duke,baron,corporal,marshal,captain,chairman,count,major,primal,total,the,"
		+"ultra,stellar,supreme,ace,final,ultimate,senor,rico,john,dirty,tony,sir,master of";
		
	/// <summary>
	/// Class-specific first-name pools. generateHeroName takes a name from the matching pool with
	/// roughly two-thirds probability.
	/// </summary>
	static List<string> _assaultHeroNameList;
	public static string assaultHeroNames = 
	"bubba,thud,gunner,trigger,crazy,bigsy,lobo,tankus,knuckles,blam,frag,tough,sparta,gank,biff,"
		+"crusher,big,wingus,massive,mega,laughing,broc,mcgarnical,dutch";
	
	static List<string> _bombardierHeroNameList;
	public static string bombardierHeroNames = 
	"thumper,boomer,sparky,slammer,bruiser,rocky,brick,manly,bronson,gideon,ghengis,bobo,goon,"
		+"breaker,hammer,bombe,grand";
	
	/// <summary>
	/// Some entries also appear in other pools, such as jet, which is in both this list and the
	/// generic one. This matters for unique names, as explained in generateHeroName.
	/// </summary>
	static List<string> _rocketeerHeroNameList;
	public static string rocketeerHeroNames = 
	"jet,scud,nitro,nos,condor,thunder,stud,fumes,loco,devil,nero,walker,birdman,astro,cliff,flint,"
		+"skyman,wings,roger,goose,chuck,tq,the d";
		
	static List<string> _engineerHeroNameList;
	public static string engineerHeroNames = 
	"spanner,ziff,arc,phase,booster,tricks,flux,sunny,kabal,rez,warper,jump,vector,crank,thrust,coil,"
		+"charge,juice,circuit,turbo,trusty,jack,gears,shifter,clutch,trip";
	
	static List<string> _reconHeroNameList;
	public static string reconHeroNames = 
	"ranger,slim,shadow,strider,hawk,striker,maverick,silent,reacher,raider,fox,neko,shady,reaper,"
		+"ronin,quickdraw,jager,hidden,scanner,spectre,ghost,yuri,boris,dax";
		
	static List<string> _saboteurHeroNameList;
	public static string saboteurHeroNames = 
	"spooks,shifty,shiv,snake,bones,skully,sly,slick,hacker,blackhat,viper,booth,darkly,trickblade,"
		+"tanto,shanks,ninja,vicious,x,death,zerg,z,zero,[redacted]";
	
	static List<string> _scientistHeroNameList;
	public static string scientistHeroNames =
	"jolt,franken,dr,proton,dexter,pythagoras,mad,atom,gnarly,hermes,ein,brainy,newton,voltage,"
		+"archimedes,professor,hatter,q,leonard,isaac,doctor,gordon,raymond,dex";
	
	
	
	/// <summary>
	/// Draw pools for unique names. They start empty in init, are refilled from the full lists by
	/// generateHeroName whenever one is empty, and lose one entry per unique draw. A name therefore
	/// repeats within a pool only after that pool has been used up.
	/// </summary>
	static List<string> _heroSurnameListRemaining;
	static List<string> _genericHeroNameListRemaining;
	static List<string> _assaultHeroNameListRemaining;
	static List<string> _bombardierHeroNameListRemaining;
	static List<string> _rocketeerHeroNameListRemaining;
	static List<string> _engineerHeroNameListRemaining;
	static List<string> _reconHeroNameListRemaining;
	static List<string> _saboteurHeroNameListRemaining;
	static List<string> _scientistHeroNameListRemaining;
	
	
	
	
	/// <summary>
	/// Next inventory id to hand out. The add methods use it and then increment it, the load
	/// methods set it to the largest stored id plus one, and clearListsAndDictionaries resets it to
	/// 0.
	/// </summary>
	static int _inventoryUniqueWeaponIDGlobal;
	static int _inventoryUniqueArmourIDGlobal;
	
	/// <summary>
	/// Team indices of the three heroes taken into play, or -1 for an empty slot. addHeroToTeam
	/// fills the first empty slot, and dataLoad_heroTeam restores the slots from storage.
	/// </summary>
	static int _activeHeroSlot1 = -1;
	static int _activeHeroSlot2 = -1;
	static int _activeHeroSlot3 = -1;
	
	/// <summary>
	/// Cached copies of per-slot stored values. loadCoreValuesOnCurrentSlot reads them in, and the
	/// setters below write the cache and storage together.
	/// </summary>
	static int _techLevel;
	static int _heroSlotsUnlocked;
	static int _heroCoins;
	static int _numGems;
	
	/// <summary>
	/// Team keyed by each hero's teamIndex in the range 0 to 8. addHeroToTeam assigns the lowest
	/// free index.
	/// </summary>
	static Dictionary<int, GE_HeroDataFile> _heroTeam;
	
	#region weapons
	/// <summary>
	/// Weapon prefab names per family, in tier order. Index tier-1 is the prefab createHeroWeapon
	/// builds, and the list length is the best tier that GetBestWeaponTier reports.
	/// </summary>
	static List<string> _wpnPurchaseSequence_machineGuns;
	static List<string> _wpnPurchaseSequence_pistols;
	static List<string> _wpnPurchaseSequence_rocketLaunchers;
	static List<string> _wpnPurchaseSequence_mortarCannons;
	static List<string> _wpnPurchaseSequence_heavy;
	static List<string> _wpnPurchaseSequence_sniperRifles;
	#endregion
	
	#region armour
	/// <summary>
	/// Armour prefab names per class, in tier order, read the same way by createHeroArmour.
	/// </summary>
	static List<string> _armourPurchaseSequence_assault;
	static List<string> _armourPurchaseSequence_bombardier;
	static List<string> _armourPurchaseSequence_engineer;
	static List<string> _armourPurchaseSequence_rocketeer;
	static List<string> _armourPurchaseSequence_recon;
	static List<string> _armourPurchaseSequence_saboteur;
	static List<string> _armourPurchaseSequence_scientist;
	
	public static int
		techLevelThreshholdModifier_mgun = -98,
		techLevelThreshholdAdditional_mgun = -2,
		techLevelThreshholdModifier_pistol = -98,
		techLevelThreshholdAdditional_pistol = 3,
		techLevelThreshholdModifier_heavy = -96,
		techLevelThreshholdAdditional_heavy = 0,
		
		techLevelThreshholdModifier_tube = -96,
		techLevelThreshholdAdditional_tube = 6,
		techLevelThreshholdModifier_mortar = -97,
		techLevelThreshholdAdditional_mortar = 8,
		techLevelThreshholdModifier_sniper = -97,
		techLevelThreshholdAdditional_sniper = 3;
		
	#endregion
	
	#region classes
	
	/// <summary>
	/// Order in which hero classes unlock, set in init. getClassUnlockSequence returns this same
	/// list instance.
	/// </summary>
	static List<GE_HeroDataFile.ENUM_HeroClass> _classUnlockSequence;
	
	#endregion
	
	#region inventory	
	/// <summary>
	/// Keys are the uniqueID stored on each item. The add methods keep at most one entry per prefab
	/// name.
	/// </summary>
	static Dictionary<int, GE_HeroWeapon> _wpnInventory; // inventory dictionary <int unique id, HeroWeaponData data>
	static Dictionary<int, GE_HeroArmour> _armourInventory; // inventory dictionary <int unique id, HeroArmourData data>
	#endregion
	
	#region abilities
	
	/// <summary>
	/// Name-to-type registries. _heroSkills holds every passive skill, and _heroAbilities holds
	/// every active ability merged from the seven per-class maps, so a lookup by name needs no
	/// class. Keys must be unique across classes, because the merge uses Dictionary.Add, which
	/// throws on a repeated key.
	/// </summary>
	static Dictionary<string, System.Type> _heroSkills;
	static Dictionary<string, System.Type> _heroAbilities;
	
	/// <summary>
	/// Per-class ability maps, returned by getAbilitiesListByClass and the public properties. They
	/// hold the same Type objects as the merged map.
	/// </summary>
	static Dictionary<string, System.Type> _assaultAbilities;
	static Dictionary<string, System.Type> _bombardierAbilities;
	static Dictionary<string, System.Type> _engineerAbilities;
	static Dictionary<string, System.Type> _rocketeerAbilities;
	static Dictionary<string, System.Type> _reconAbilities;
	static Dictionary<string, System.Type> _saboteurAbilities;
	static Dictionary<string, System.Type> _scientistAbilities;
	
	
	
	#endregion
	
	#region armour/weapon bonuses
	
	/// <summary>
	/// Bonus id to stat name. createHeroWeapon draws from the weapon keys 0 to 11, and the armour
	/// ids run from 0 to 7.
	/// </summary>
	static Dictionary<int, string> _weaponBonusIDs;
	static Dictionary<int, string> _armourBonusIDs;
	#endregion
	
	#region levels
	
	/// <summary>
	/// Campaign levels in play order. GetLastLevelCompleted returns indices into this list, and
	/// getBulletinCopy reads the victory text from the entry at that index.
	/// </summary>
	static List<GE_LevelInfo> _campaignLevels;
	/// <summary>
	/// Endless levels in order. After an endless loss, getBulletinCopy indexes this list with
	/// GE_Main's current level number.
	/// </summary>
	static List<GE_EndlessLevelInfo> _endlessLevels;
	
	static List<GE_LevelInfo> _demoLevels;
	static List<GE_EndlessLevelInfo> _demoLevelsEndless;
	
	/// <summary>
	/// getBulletinCopy reads both flags to choose between the endless text, a loss text and a
	/// victory text.
	/// </summary>
	public static bool lastLevelLost;
	public static bool lastLevelEndless;
	
	#endregion
	
	#region bulletin data
	
	/// <summary>
	/// Texts shown when a hero dies. Unlike the other bulletin lists, this one is indexed with a
	/// fresh random number on every call.
	/// </summary>
	static List<string> _heroDieMesage;
	
	/// <summary>
	/// Seeds in the range 1 to 1336, set by GenerateNewBulletinSeeds. Each seeded bulletin getter
	/// takes its seed modulo the list length, so the same text comes back on every call until the
	/// seeds are regenerated.
	/// </summary>
	static int bulletinLossesSeed;
	static int bulletinExtraSeed;
	static int bulletinPropagandaSeed;
	
	/// <summary>
	/// Bulletin lists indexed by the matching seed above, and _freeReviveMessage by the propaganda
	/// seed.
	/// </summary>
	static List<string> _bulletinLosses;
	static List<string> _bulletinExtra;
	static List<string> _bulletinPropaganda;
	static List<string> _freeReviveMessage;
	
	#endregion
	
	/// <summary>
	/// Built in init. Entry i is i*1000*(1+0.1*i) truncated to int, which gives 0, 1100 and 2400
	/// for i = 0, 1 and 2, and 20000 for i = 10. The table has 99 entries, indices 0 to 98.
	/// </summary>
	public static int[] xpLookupTable;
	
	
	#region install date
	
	/// <summary>
	/// Install date kept in PlayerPrefs as year, month and day joined by underscores, without zero
	/// padding.
	/// </summary>
	public static DateTime game_install_date {
		get {
			string storedDate = PlayerPrefs.GetString("otttd_install_date", string.Empty);
			// Only a stored value that contains an underscore and splits into exactly three parts
			// is parsed. A part that is not an integer makes int.Parse throw, and an impossible
			// date makes the DateTime constructor throw.
			if (storedDate != string.Empty && storedDate.Contains("_")) {
				string[] dateParts = storedDate.Split('_');
				if (dateParts.Length == 3) {
					Debug.Log("GET INSTALL DATE: " + int.Parse(dateParts[0]) + "_" + int.Parse(dateParts[1]) + "_" + int.Parse(dateParts[2]));
					return new DateTime(int.Parse(dateParts[0]), int.Parse(dateParts[1]), int.Parse(dateParts[2]));
				}
			}
			// When nothing usable is stored, the fallback date is assigned through the setter. It
			// is written to PlayerPrefs, so later reads parse it instead of falling back again.
			return game_install_date = new DateTime(2014, 6, 23);
		}
		set {
			Debug.Log("SET INSTALL DATE: " + value.Year + "_" + value.Month + "_" + value.Day);
			PlayerPrefs.SetString("otttd_install_date", value.Year + "_" + value.Month + "_" + value.Day);
		}
	}
	
	/// <summary>
	/// Compares the install date with a fixed cutoff, and only dates strictly earlier count as
	/// purchased. The getter's fallback date lies before the cutoff, so a device with no stored
	/// date reads as purchased.
	/// </summary>
	public static bool game_is_purchased {
		get {
			DateTime installDate = game_install_date;
			DateTime cutoffDate = new DateTime(2020, 8, 11);
			if (installDate.CompareTo(cutoffDate) < 0) {
				return true;
			}
			return false;
		}
	}
	
	#endregion
	
	
	#region initialisation
	
	/// <summary>
	/// Coroutine: each yield suspends it between stages and hands back an int that rises from 5 to
	/// 100, so a caller stepping the enumerator can read Current to follow progress. Most other
	/// methods depend on what is built here and fail with null references before it has finished.
	/// </summary>
	public static IEnumerator init() {
		
		// 99 entries. The last one is 98*1000*10.8, a little over one million.
		xpLookupTable = new int[99];
		for (int i = 0; i < 99; i++) {
			float lTarget = i * 1000f * (1f + i * 0.1f);
			xpLookupTable[i] = (int)lTarget;
		}
		
		yield return 5;
		
		// The dictionaries are created anew, so running init again drops any team and inventories
		// loaded before it.
		_gameData = new Dictionary<string, Dictionary<string, object>>();
		_heroTeam = new Dictionary<int, GE_HeroDataFile>();
		_wpnInventory = new Dictionary<int, GE_HeroWeapon>();
		_armourInventory = new Dictionary<int, GE_HeroArmour>();
		
		// The full pools are split from the comma strings. The Remaining pools below start empty
		// and are filled on the first unique draw.
		_heroSurnameList = new List<string>(heroSurnames.Split(','));
		_genericHeroNameList = new List<string>(genericHeroNames.Split(','));
		_assaultHeroNameList = new List<string>(assaultHeroNames.Split(','));
		_bombardierHeroNameList = new List<string>(bombardierHeroNames.Split(','));
		_rocketeerHeroNameList = new List<string>(rocketeerHeroNames.Split(','));
		_engineerHeroNameList = new List<string>(engineerHeroNames.Split(','));
		_reconHeroNameList = new List<string>(reconHeroNames.Split(','));
		_saboteurHeroNameList = new List<string>(saboteurHeroNames.Split(','));
		_scientistHeroNameList = new List<string>(scientistHeroNames.Split(','));
		
		_heroSurnameListRemaining = new List<string>();
		_genericHeroNameListRemaining = new List<string>();
		_assaultHeroNameListRemaining = new List<string>();
		_bombardierHeroNameListRemaining = new List<string>();
		_rocketeerHeroNameListRemaining = new List<string>();
		_engineerHeroNameListRemaining = new List<string>();
		_reconHeroNameListRemaining = new List<string>();
		_saboteurHeroNameListRemaining = new List<string>();
		_scientistHeroNameListRemaining = new List<string>();
		
		yield return 15;
		
		// Resources.Load finds the asset by its path under a Resources folder, with no file
		// extension.
		TextAsset gameDataAsset = Resources.Load("data/gamedata", typeof(TextAsset)) as TextAsset;
		// If the asset is missing, yield break ends init here. The abilities, item sequences,
		// levels and bulletins then stay null, and later lookups into them throw.
		if (gameDataAsset == null) {
			Debug.Log("failed to find asset: data/gamedata");
			yield break;
		}
		
		XmlDocument xmlDoc = new XmlDocument();
		// A null resolver stops the parser from fetching any external DTD or entity that the
		// document refers to.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(gameDataAsset.ToString());
		
		// Attributes copied from each tower element. Those listed in towerStringKeys are stored as
		// strings and all others go through float.Parse, so a non-numeric value in a numeric
		// attribute throws FormatException and aborts init.
		string[] towerKeys = new string[] {
			"icon", "techLevel", "conversionCost", "maxLevel", "cost", "costInc", "buildName", "description",
			"health", "healthInc", "aimSpeed", "aimSpeedInc", "resP", "resPInc", "resE", "resEInc",
			"resF", "resFInc", "resC", "resCInc", "dmgType", "dmg", "dmgInc", "RPS", "RPSInc",
			"magSize", "magSizeInc", "reloadTime", "reloadTimeInc", "range", "rangeInc",
			"transformLinkA", "transformLinkB", "transformLinkC"
		};
		// A key listed here is read only if it is also in towerKeys. Attributes outside towerKeys
		// are never copied.
		List<string> towerStringKeys = new List<string>() {
			"icon", "buildName", "description", "dmgType", "transformLinkA", "transformLinkB", "transformLinkC"
		};
		
		// GetElementsByTagName finds tower elements at any depth of the document.
		XmlNodeList towerList = xmlDoc.GetElementsByTagName("tower");
		foreach (XmlNode towerObj in towerList) {
			// The type attribute is required. Without it GetNamedItem returns null, and reading
			// Value throws.
			string towerType = towerObj.Attributes.GetNamedItem("type").Value;
			Dictionary<string, object> towerDictionary = new Dictionary<string, object>();
			
			foreach (string towerKey in towerKeys) {
				XmlNode towerAttribute = towerObj.Attributes.GetNamedItem(towerKey);
				if (towerAttribute != null) {
					if (towerStringKeys.Contains(towerKey)) {
						towerDictionary.Add(towerKey, towerAttribute.Value);
					}
					else {
						towerDictionary.Add(towerKey, float.Parse(towerAttribute.Value));
					}
				}
				else {
					// A missing attribute is logged and left out of the tower's dictionary. Later
					// reads of it through getFloatValForTower log again and return 0.
					Debug.LogError("gamedata xml is missing " + towerKey + " for " + towerType);
				}
			}
			
			// Two towers with the same type make Dictionary.Add throw and stop init.
			_gameData.Add(towerType, towerDictionary);
		}
		
		yield return 30;
		
		_heroAbilities = new Dictionary<string, System.Type>();
		_heroSkills = new Dictionary<string, System.Type>();
		
		// assault
		_assaultAbilities = new Dictionary<string, System.Type>();
		_assaultAbilities.Add("shockWave", typeof(GE_ActiveAbility_ShockWave));
		_assaultAbilities.Add("berserk", typeof(GE_ActiveAbility_Berserk));
		_assaultAbilities.Add("rebounder", typeof(GE_ActiveAbility_Rebounder));
		_assaultAbilities.Add("healWave", typeof(GE_ActiveAbility_HealWave));
		_assaultAbilities.Add("berserkWave", typeof(GE_ActiveAbility_BerserkWave));
		// Each class map is copied into the merged _heroAbilities. A key used by two classes would
		// throw here.
		foreach (KeyValuePair<string, System.Type> kvp in _assaultAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		// Passive skills of each class go straight into the flat _heroSkills map. There is no
		// per-class skill map.
		_heroSkills.Add("thickSkin", typeof(GE_PassiveSkill_ThickSkin));
		_heroSkills.Add("fieldMedic", typeof(GE_PassiveSkill_FieldMedic));
		_heroSkills.Add("frontLine", typeof(GE_PassiveSkill_FrontLine));
		_heroSkills.Add("pointBlank", typeof(GE_PassiveSkill_PointBlank));
		_heroSkills.Add("vengeance", typeof(GE_PassiveSkill_Vengeance));
		
		// bombardier
		_bombardierAbilities = new Dictionary<string, System.Type>();
		_bombardierAbilities.Add("deathpocalypse", typeof(GE_ActiveAbility_Deathpocalypse));
		_bombardierAbilities.Add("electrobomb", typeof(GE_ActiveAbility_Electrobomb));
		_bombardierAbilities.Add("firebomb", typeof(GE_ActiveAbility_Firebomb));
		_bombardierAbilities.Add("fragbomb", typeof(GE_ActiveAbility_Fragbomb));
		foreach (KeyValuePair<string, System.Type> kvp in _bombardierAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("bombWhisperer", typeof(GE_PassiveSkill_BombWhisperer));
		_heroSkills.Add("fireproof", typeof(GE_PassiveSkill_Fireproof));
		_heroSkills.Add("unstable", typeof(GE_PassiveSkill_Unstable));
		_heroSkills.Add("nowhereToRun", typeof(GE_PassiveSkill_NowhereToRun));
		
		// rocketeer
		_rocketeerAbilities = new Dictionary<string, System.Type>();
		_rocketeerAbilities.Add("jetpack", typeof(GE_ActiveAbility_Jetpack));
		_rocketeerAbilities.Add("superStrike", typeof(GE_ActiveAbility_SuperStrike));
		_rocketeerAbilities.Add("rocketHell", typeof(GE_ActiveAbility_RocketHell));
		// Keys need not match type names: defenderDrone builds GE_ActiveAbility_DefenderMine, and
		// remoteRepair below builds GE_ActiveAbility_InstaRepair. Lookups and skillName use the
		// key.
		_rocketeerAbilities.Add("defenderDrone", typeof(GE_ActiveAbility_DefenderMine));
		foreach (KeyValuePair<string, System.Type> kvp in _rocketeerAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("advRocketry1", typeof(GE_PassiveSkill_AdvancedRocketry1));
		_heroSkills.Add("advRocketry2", typeof(GE_PassiveSkill_AdvancedRocketry2));
		_heroSkills.Add("incendiaryGibs", typeof(GE_PassiveSkill_IncendiaryGibs));
		_heroSkills.Add("antiAir", typeof(GE_PassiveSkill_AntiAir));
		_heroSkills.Add("hqGuideAssist", typeof(GE_PassiveSkill_HQGuideAssist));
		_heroSkills.Add("gotBack", typeof(GE_PassiveSkill_GotBack));
		
		// engineer
		_engineerAbilities = new Dictionary<string, System.Type>();
		_engineerAbilities.Add("remoteRepair", typeof(GE_ActiveAbility_InstaRepair));
		_engineerAbilities.Add("repairWave", typeof(GE_ActiveAbility_RepairWave));
		_engineerAbilities.Add("shieldDeploy", typeof(GE_ActiveAbility_ShieldDeploy));
		_engineerAbilities.Add("shieldWave", typeof(GE_ActiveAbility_ShieldWave));
		_engineerAbilities.Add("ultratower", typeof(GE_ActiveAbility_Ultratower));
		foreach (KeyValuePair<string, System.Type> kvp in _engineerAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("mechanic", typeof(GE_PassiveSkill_Mechanic));
		_heroSkills.Add("autoShield", typeof(GE_PassiveSkill_Autoshield));
		_heroSkills.Add("repairRange", typeof(GE_PassiveSkill_RepairRange));
		_heroSkills.Add("surgeArrest", typeof(GE_PassiveSkill_SurgeArrest));
		_heroSkills.Add("mgAdept", typeof(GE_PassiveSkill_MGAdept));
		_heroSkills.Add("ultramechanic", typeof(GE_PassiveSkill_UltraMechanic));
		
		// recon
		_reconAbilities = new Dictionary<string, System.Type>();
		_reconAbilities.Add("satCannon", typeof(GE_ActiveAbility_SatCannon));
		_reconAbilities.Add("airSupport", typeof(GE_ActiveAbility_AirSupport));
		_reconAbilities.Add("cloak", typeof(GE_ActiveAbility_InvisibilityCloak));
		_reconAbilities.Add("automark", typeof(GE_ActiveAbility_AutoMark));
		_reconAbilities.Add("markEnemy", typeof(GE_ActiveAbility_MarkEnemy));
		_reconAbilities.Add("cloakingField", typeof(GE_ActiveAbility_CloakingField));
		foreach (KeyValuePair<string, System.Type> kvp in _reconAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("deadshot", typeof(GE_PassiveSkill_Deadshot));
		_heroSkills.Add("pistolGenius", typeof(GE_PassiveSkill_PistolGenius));
		_heroSkills.Add("sneak", typeof(GE_PassiveSkill_Sneak));
		_heroSkills.Add("advancedRunner", typeof(GE_PassiveSkill_AdvancedRunner));
		
		// saboteur
		_saboteurAbilities = new Dictionary<string, System.Type>();
		_saboteurAbilities.Add("cripplingBlast", typeof(GE_ActiveAbility_CripplingBlast));
		_saboteurAbilities.Add("disruptionField", typeof(GE_ActiveAbility_DisruptionField));
		_saboteurAbilities.Add("ruin", typeof(GE_ActiveAbility_Ruin));
		_saboteurAbilities.Add("landmine", typeof(GE_ActiveAbility_Landmine));
		_saboteurAbilities.Add("firemine", typeof(GE_ActiveAbility_Firemine));
		foreach (KeyValuePair<string, System.Type> kvp in _saboteurAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("backstab", typeof(GE_PassiveSkill_Backstab));
		_heroSkills.Add("blackhat", typeof(GE_PassiveSkill_Blackhat));
		_heroSkills.Add("ouroboros", typeof(GE_PassiveSkill_Ouroboros));
		_heroSkills.Add("sabotage", typeof(GE_PassiveSkill_Sabotage));
		
		// scientist
		_scientistAbilities = new Dictionary<string, System.Type>();
		_scientistAbilities.Add("antirealityBlast", typeof(GE_ActiveAbility_AntiRealityBlast));
		_scientistAbilities.Add("badPotion", typeof(GE_ActiveAbility_BadPotion));
		_scientistAbilities.Add("clone", typeof(GE_ActiveAbility_Clone));
		_scientistAbilities.Add("quantumField", typeof(GE_ActiveAbility_QuantumField));
		foreach (KeyValuePair<string, System.Type> kvp in _scientistAbilities) {
			_heroAbilities.Add(kvp.Key, kvp.Value);
		}
		_heroSkills.Add("currentMaster", typeof(GE_PassiveSkill_CurrentMaster));
		_heroSkills.Add("bulletVest", typeof(GE_PassiveSkill_BulletVest));
		_heroSkills.Add("shockVest", typeof(GE_PassiveSkill_ShockVest));
		_heroSkills.Add("flameVest", typeof(GE_PassiveSkill_FlameVest));
		_heroSkills.Add("fieldProfessor", typeof(GE_PassiveSkill_FieldProfessor));
		_heroSkills.Add("autoClone", typeof(GE_PassiveSkill_AutoClone));
		
		// generic skills
		_heroSkills.Add("endurance", typeof(GE_PassiveSkill_Endurance));
		_heroSkills.Add("energyAdept", typeof(GE_PassiveSkill_EnergyAdept));
		_heroSkills.Add("farSight", typeof(GE_PassiveSkill_FarSight));
		_heroSkills.Add("fireAdept", typeof(GE_PassiveSkill_FireAdept));
		_heroSkills.Add("impactAdept", typeof(GE_PassiveSkill_ImpactAdept));
		_heroSkills.Add("quickFoot", typeof(GE_PassiveSkill_QuickFoot));
		_heroSkills.Add("rapidHealing", typeof(GE_PassiveSkill_RapidHealing));
		_heroSkills.Add("reloadAdept", typeof(GE_PassiveSkill_ReloadAdept));
		_heroSkills.Add("sharpShooter", typeof(GE_PassiveSkill_SharpShooter));
		_heroSkills.Add("hqDefender", typeof(GE_PassiveSkill_HQDefender));
		
		// Ids 0 to 11. createHeroWeapon picks uniformly among these keys for each bonus it rolls.
		_weaponBonusIDs = new Dictionary<int, string>();
		_weaponBonusIDs.Add(0, "dmg");
		_weaponBonusIDs.Add(1, "range");
		_weaponBonusIDs.Add(2, "crit");
		_weaponBonusIDs.Add(3, "reload");
		_weaponBonusIDs.Add(4, "movement");
		_weaponBonusIDs.Add(5, "chanceSlow");
		_weaponBonusIDs.Add(6, "chanceCripple");
		_weaponBonusIDs.Add(7, "rof");
		_weaponBonusIDs.Add(8, "magSize");
		_weaponBonusIDs.Add(9, "airBonus");
		_weaponBonusIDs.Add(10, "aoe");
		_weaponBonusIDs.Add(11, "xp");
		
		yield return 50;
		
		// Order matters, because a weapon's position is its tier. Inserting a name shifts every
		// later tier and changes which prefab an existing tier number builds.
		_wpnPurchaseSequence_machineGuns = new List<string>() {
			"wpn_mgun_HCI_MG_MK1", "wpn_mgun_HCI_MG_MK2", "wpn_mgun_HCI_MG_MK3", "wpn_mgun_gat9Semi",
			"wpn_mgun_ak5000", "wpn_mgun_m6000LMG", "wpn_mgun_tommy2000", "wpn_mgun_crucifixer"
		};
		_wpnPurchaseSequence_pistols = new List<string>() {
			"wpn_pistol_HCIMagnum", "wpn_pistol_raijin88ex", "wpn_pistol_MP5_Covert", "wpn_pistol_st1phaser",
			"wpn_pistol_longJohn", "wpn_pistol_schrimp7", "wpn_pistol_spaceGun"
		};
		_wpnPurchaseSequence_rocketLaunchers = new List<string>() {
			"wpn_tube_HCIRPGMK1", "wpn_tube_WASP4R", "wpn_tube_acupuncher", "wpn_tube_tankbuster", "wpn_tube_lavabird"
		};
		_wpnPurchaseSequence_mortarCannons = new List<string>() {
			"wpn_mortar_HCI_mortar_Mk1", "wpn_mortar_scallywag", "wpn_mortar_fatcat", "wpn_mortar_amplifirer",
			"wpn_mortar_englishBreakfast"
		};
		_wpnPurchaseSequence_heavy = new List<string>() {
			"wpn_heavy_HCI_zappa", "wpn_heavy_teslafelon", "wpn_heavy_tachyonHyperblaster", "wpn_heavy_blamhammer"
		};
		_wpnPurchaseSequence_sniperRifles = new List<string>() {
			"wpn_sniper_HCIBoltActionMk1", "wpn_sniper_oldFaithful", "wpn_sniper_railGun", "wpn_sniper_rs44SemiAuto",
			"wpn_sniper_woodpecker"
		};
		
		// Each class list has seven entries, default through tactical, so armour tiers run from 1
		// to 7 for every class.
		_armourPurchaseSequence_assault = new List<string>() {
			"assaultArmour_default", "assaultArmour_impact", "assaultArmour_energy", "assaultArmour_fire",
			"assaultArmour_battlefront", "assaultArmour_specOps", "assaultArmour_tactical"
		};
		_armourPurchaseSequence_bombardier = new List<string>() {
			"bombardierArmour_default", "bombardierArmour_impact", "bombardierArmour_energy", "bombardierArmour_fire",
			"bombardierArmour_battlefront", "bombardierArmour_specOps", "bombardierArmour_tactical"
		};
		_armourPurchaseSequence_engineer = new List<string>() {
			"engineerArmour_default", "engineerArmour_impact", "engineerArmour_energy", "engineerArmour_fire",
			"engineerArmour_battlefront", "engineerArmour_specOps", "engineerArmour_tactical"
		};
		_armourPurchaseSequence_rocketeer = new List<string>() {
			"rocketeerArmour_default", "rocketeerArmour_impact", "rocketeerArmour_energy", "rocketeerArmour_fire",
			"rocketeerArmour_battlefront", "rocketeerArmour_specOps", "rocketeerArmour_tactical"
		};
		_armourPurchaseSequence_recon = new List<string>() {
			"reconArmour_default", "reconArmour_impact", "reconArmour_energy", "reconArmour_fire",
			"reconArmour_battlefront", "reconArmour_specOps", "reconArmour_tactical"
		};
		_armourPurchaseSequence_saboteur = new List<string>() {
			"saboteurArmour_default", "saboteurArmour_impact", "saboteurArmour_energy", "saboteurArmour_fire",
			"saboteurArmour_battlefront", "saboteurArmour_specOps", "saboteurArmour_tactical"
		};
		_armourPurchaseSequence_scientist = new List<string>() {
			"scientistArmour_default", "scientistArmour_impact", "scientistArmour_energy", "scientistArmour_fire",
			"scientistArmour_battlefront", "scientistArmour_specOps", "scientistArmour_tactical"
		};
		
		// Armour bonus ids 0 to 7. createHeroArmour in this class never rolls them.
		_armourBonusIDs = new Dictionary<int, string>();
		_armourBonusIDs.Add(0, "health");
		_armourBonusIDs.Add(1, "movement");
		_armourBonusIDs.Add(2, "xp");
		_armourBonusIDs.Add(3, "reflect");
		_armourBonusIDs.Add(4, "detectRadius");
		_armourBonusIDs.Add(5, "repairSpeed");
		_armourBonusIDs.Add(6, "repairRange");
		_armourBonusIDs.Add(7, "healSpeed");
		
		// Unlock order: engineer first, scientist last.
		_classUnlockSequence = new List<GE_HeroDataFile.ENUM_HeroClass>();
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.engineer);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.assault);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.recon);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.rocketeer);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.saboteur);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.bombardier);
		_classUnlockSequence.Add(GE_HeroDataFile.ENUM_HeroClass.scientist);
		
		yield return 70;
		
		// Campaign order is the list order. Reordering changes which level counts as the furthest
		// one beaten and which victory bulletin is shown.
		_campaignLevels = new List<GE_LevelInfo>();
		_endlessLevels = new List<GE_EndlessLevelInfo>();
		
		// Each entry pairs a level prefab name with its briefing text and the victory bulletin
		// shown once it is completed. The display name is derived from the prefab name.
		_campaignLevels.Add(createLevelInfo("tutorial",
			"Listen up grunt! Welcome to your first day at HEROCORP"+TM+". We've established a beachhead on the other side of the rift, you just gotta keep it defended. Build some towers, kill the enemy, yadda yadda yadda I'm going on my lunch break.",
			"Earth can sleep safe tonight following the first HEROCORP"+TM+" foray against the dimension of steampunk crustaceans. Though untested by battle the troops performed within acceptable parameters, resulting in devastating losses for the enemy."));
		_campaignLevels.Add(createLevelInfo("secondContact",
			"Oh crap, you're alive. Looks like Greg in Accounts Payable just won five bucks. Things ain't always gonna be a cakewalk though. We've gotten reports that a bigger alien force is headed your way. Keep calm and keep killing.",
			"Further excellent news from the other side of the rift as HEROCORP"+TM+"'s brave contractors continued to dominate the vile denizens of the Steamcrust dimension. Early reports from the frontlines suggest the battlefield smells 'delicious'."));
		_campaignLevels.Add(createLevelInfo("blundercliff",
			"You've got some company, kid! We're sending an assault specialist to help you with your next mission. You better keep him alive, otherwise I'll bury you in so much paperwork you'll think you're a filing cabinet.",
			"HEROCORP"+TM+" is excited to announce the successful deployment of the new Assault specialist, who assisted in increasing enemy combatant casualties by a pleasing 648%."));
		_campaignLevels.Add(createLevelInfo("theWoods",
			"Sorry to interrupt your beach holiday, but the lab nerds have tuned into a new dimension that we need to 'pre-emptively defend' the s#!t out of. Word is this one is pretty scary, so make sure you pack a spare pair of pants.",
			"Horror turned to jubilation today as the recently discovered Nightmare dimension proved no match for the courageous defence mounted by the expert enemy eradicators of HEROCORP"+TM+". Analysts have describe the newly discovered world as 'kooky', 'spooky' and 'altogether ooky'."));
		_campaignLevels.Add(createLevelInfo("surrounded",
			"Our sensors indicate that you're surrounded by the undead. I'm gonna make some popcorn, this is gonna be great to watch! Oh yeah, we're sending you another guy, recon speciality this time. Make sure he doesn't get zombified.",
			"Despite overwhelming odds, the gallant employees of HEROCORP"+TM+" dished up a hot serving of pre-emptive defence to the loathesome hordes of the Nightmare dimension. Analysts are describing the battle as 'reminiscent of Romero's finest'."));
		_campaignLevels.Add(createLevelInfo("screwForest",
			"Apparently the damn Steamcrusties are serving up something a little stronger, so you're due back on the beach - hope you're in the mood for some seafood. Don't forget your lobster bib, this is gonna get messy!",
			"HEROCORP"+TM+" made a triumphant return to the Steamcrust dimension today, facing down increasingly powerful foes without breaking a sweat and bringing back valuable resources for the sushi restaurants of Earth."));
		_campaignLevels.Add(createLevelInfo("rockpool",
			"You like wide open spaces, marine? Whaddaya mean they're a nightmare to defend? Ahhh, quit your bellyaching and bring me back a doggy bag. I've got a powerful hunger for some shrimp!",
			"Despite engaging with the horrible denizens of the Steamcrust dimension on one of the largest battlefields to date, the valiant employees of HEROCORP"+TM+" were able to deliver pre-emptive defence efficiently and effectively. However, post-skimish clean up was hampered by a shortage of tartare sauce."));
		_campaignLevels.Add(createLevelInfo("midBossAirfield",
			"Something's coming your way, recruit. Something BIG! You want a hint? Duuuuuun dun, duuuuun dun, dun dun dun dun dun dun... Now quit stalling and go kill it!",
			"Shocking scenes today as HEROCORP"+TM+" went toe-to-fin with a giant airborne shark, which is apparently revered as a blasphemous god by the sickening inhabitants of the Steamcrust dimension. Thankfully no bigger boats were needed to secure victory."));
		_campaignLevels.Add(createLevelInfo("theClearing",
			"Back to the Nightmare dimension today, soldier. It's kinda like an episode of Scooby Doo, except there's no Mr Withers who runs the haunted amusement park - these monsters are the real deal.",
			"HEROCORP"+TM+" is proud to report that the latest incursion into the Nightmare dimension was a resounding success. The new Saboteur unit dominated the battlefield, introducing the enemy to a range of sneaky tricks that left them resting in pieces."));
		_campaignLevels.Add(createLevelInfo("gnarledForest",
			"I've been watching horror movies, looking for tips to help your efforts in the Nightmare dimension. Basically try not to be a blonde teenage girl, don't split up to investigate strange noises and try to stay a virgin. Follow these rules and you should be in the sequel...I mean next mission.",
			"Today's emphatic victory against the phantoms of the Nightmare dimension has confirmed that HEROCORP"+TM+" are indeed the ones to call when there's something strange in your neighbourhood. Critics are lauding the company's strong 'ain't afraid of no ghosts' stance."));
		_campaignLevels.Add(createLevelInfo("thePits",
			"Hey soldier, I'm Steve - Your regular briefing agent is away sick today. They left me a note to pass on to you... lemme see... Ah, here it is: \"kill everything\". Think you can handle that?",
			"Explosive results on the battlefield today as the HEROCORP"+TM+" bombardier unit joined the effort in the Nightmare dimension. Combat analysts have reported difficulties in tallying an accurate bodycount, due to the extreme fragmentation of the enemy's remains."));
		_campaignLevels.Add(createLevelInfo("entrailByFire",
			"You think you've got it tough in the Steamcrust dimension, soldier? Well the coffee machine is broken at HEROCORP"+TM+" HQ. I always knew war was hell, but nobody told me it would be this bad. Shoot a bunch of enemies or whatever, I'm going out for a cup of joe.",
			"Corporate synergy reached new levels of excellence today as the HEROCORP"+TM+" medical department tested out its new Healthgun in the Steamcrust dimension. Employee injuries reached an all-time low, which is more than can be said for the enemy."));
		_campaignLevels.Add(createLevelInfo("gilesClanFactory",
			"Hey buddy, got plans for the weekend? Oh, you're just gonna stay in the Steamcrust dimension and shoot a bunch of bloodthirsty freaks? Yeah, that's cool. I was going to invite you to my birthday barbecue but, y'know, whatever. Have fun with your mission, I guess.",
			"Nerds, dweebs and pencilnecks everywhere are walking tall following the successful battlefield implementation of the HEROCORP"+TM+" scientist unit. Among the other grevious injuries caused to the enemy, a lot of sand got kicked in faces today."));
		_campaignLevels.Add(createLevelInfo("mountTranquil",
			"Ready for your briefing, soldier? Well, too bad - our scanner systems are down, so we don't know what you're facing today. Odds are it'll probably be wave after wave of ghastly enemies hellbent on your destruction. Good luck with that.",
			"The denizens of the Nightmare dimension revealed the true depths of their depraved beliefs after unleashing Tentagram cultists against the courageous employees of HEROCORP"+TM+". The double threat of guns and market capitalism quickly set them straight."));
		_campaignLevels.Add(createLevelInfo("mouldyGrotto",
			"Sorry to inform you that your request for medical assitance for an 'itchy trigger finger' has been denied - you're going to need it for today's battle. Keep those bullets flying and enemies dying!",
			"Following today's emphatic victory, HEROCORP"+TM+" would like to take the opportunity to remind all prospective clients that it's not the size of the battlefield that counts, but what you do with it. Mostly, what we do is win."));
		_campaignLevels.Add(createLevelInfo("giantEnemyVillage",
			"Instead of today's usual briefing, I've come up with a haiku to describe your mission:\nEnemies must die\nBuild some towers, shoot your gun\nMake HEROCORP"+TM+" Proud",
			"HEROCORP"+TM+" employees in the Steamcrust dimension are getting a good night's sleep after one of the longest engagements in the current pre-emptive defence initiative. The laundry division will be putting in overtime to make sure they are battle ready for tomorrow."));
		_campaignLevels.Add(createLevelInfo("fortGib",
			"Tell me soldier, do you ever get tired of the killing? Trick question - everyone knows HEROCORP"+TM+" employees relish the prospect of combat! There's a whole lot of combat for you to relish today, so don't let me keep you.",
			"HEROCORP"+TM+" stock is skyrocketing following the latest victory over the Steamcrust forces. Unfortunately, the sheer amount of munitions expended has resulted in our 'Bullets For Babies' scheme being delayed, however this has given the science team more time to figure out a use for all the excess babies."));
		_campaignLevels.Add(createLevelInfo("aHarkenSleekTree",
			"Our sensors are showing a gigantic life form at the epicentre of enemy activity in the Steamcrust dimension. At first we thought it was locked in ancient, dreamless sleep, but it seems to be awakening. Make sure you've spent all your skill points - it looks like you're gonna need them!",
			"Marine biologists were both elated and devastated today, following the discovery and destruction of a Kraken-esque creature in the Steamcrust dimension. HEROCORP"+TM+" battlefield contractors claim that careful study was carried out on the specimen, although it mainly focused on how much damage it could take."));
		_campaignLevels.Add(createLevelInfo("toothyMarshes",
			"Can it really be called the Nightmare dimension if you're not at high school in your underwear? Something to think about while you're blasting the enemy into tiny, bloody pieces. Hop to it, soldier!",
			"Bullets, brains and brawn once again won the day in the Nightmare dimension as wave after wave of undead fell to the tenacious defense engineered by the finest employees HEROCORP"+TM+" has to offer."));
		_campaignLevels.Add(createLevelInfo("midBossRevenge",
			"Something strange is going on, solidier. Our scanners are showing that the giant flying shark is back...but in the Nightmare dimension? Are our enemies collaborating? Well, you killed it once before so just do that again but harder this time.",
			"Bewilderment gripped the battlefield today as HEROCORP"+TM+" employees faced down not one but two zombified versions of the giant, airborne shark from the Steamcrust dimension. The HEROCORP"+TM+" science division is already trying to ascertain if the enemy has discovered rift technology on its own. Only time will tell..."));
		_campaignLevels.Add(createLevelInfo("surroundedAgain",
			"Things are going to get a little free-form today, soldier. There's no set paths on the battlefield and the enemy is just meandering everywhere - teach them to stay on the straight and narrow with a little offensive action, HEROCORP"+TM+" style!",
			"HEROCORP"+TM+" employees are no strangers to chaos, handily repelling a haphazard invasion in the Steamcrust dimension today. Thankfully they've never had the benefit of our 'Organise Your Way To Victory' series of audio tapes, available now for just $699.99!"));
		_campaignLevels.Add(createLevelInfo("oneTower",
			"Hey soldier, you messed up the pre-battle acquisition forms and blew most your budget on novelty lamps. There's enough money left for one tower, so do the best you can with it and we'll discuss your paperwork skills when you get back.",
			"If there's one thing the skilled employees of HEROCORP"+TM+" do as well as killing, it's shopping! Despite having only one tower emplacement to work with, some quick buying and selling kept the soldiers of the Nightmare dimension at bay. The Accounting department only suffered a light outbreak of sobbing during the battle."));
		_campaignLevels.Add(createLevelInfo("templeOfCog",
			"There's some pretty impressive architecture on the next battlefield - I wonder if it's a temple for the Steamcrusties? Good thing the only place we hold sacred is the HEROCORP"+TM+" boardroom! Get in there and send them to meet their no-doubt disgusting god. ",
			"Even with the advantage of sacred ground on their side, the gross combatants of the Steamcrust dimension couldn't break through defensive ranks of the HEROCORP"+TM+" battlefield squad. All employees should give praise to the our deity, the invisible hand of the market."));
		_campaignLevels.Add(createLevelInfo("downTheDrain",
			"Something in the Steamcrust dimension is jamming our equipment, so we can't send down any towers for you. Hope you've spent all your employee upgrade points, because the only way you're getting out of this one alive is through delegation!",
			"In what's being described as our cheapest battle ever, the forces of HEROCORP"+TM+" turned back the tide of Steamcrust enemies without the benefit of offensive emplacements. To show thanks, our CFO has agreed to give the brave battlefield workers a 0.000001% raise."));
		_campaignLevels.Add(createLevelInfo("skullGarden",
			"Ugh, I hate skulls. Why do they have to smile all the time? Anyway, it's going to take careful tower placement to get 'ahead' on this battlefield. Remember to check for enemy resistances - you can't fight fire with fire.",
			"Today's engagement in the Nightmare dimension lead to an impromptu lesson in cranial anatomy as waves of skulls were turned back by the bullets and bombs of HEROCORP"+TM+". This victory will definitely result in a headache for the enemy commanders!"));
		
		// Endless entries also carry the stars needed to unlock the level, the waves needed for
		// one, two and three stars, and an optional display name. An empty override keeps the name
		// derived from the prefab.
		_endlessLevels.Add(createEndlessLevel("surrounded",
			"There's no waking up from this nightmare - kill and keep killing til you can't kill no more! We'll be ranking your performance afterwards, so no slacking off.",
			"What do you mean you didn't defeat all of the enemies?? Ha, just kidding, that would be impossible. You did the best you could in the circumstances and we're all super proud of you back at HQ.",
			39, 5, 10, 15, " Surrounded Forever"));
		_endlessLevels.Add(createEndlessLevel("gnarledForest",
			"You know, I heard some guy made it up to the 1000th wave of enemies on this level once. Almost makes living in his mother's basement seem worth it, right? You've got a life though, so double digits will do.",
			"I bet you're tired after that one, soldier! Endless mode can sure take it out of you. Grab a refreshing beverage from the HEROCORP"+TM+" cafeteria and put your feet up - you've earned it.",
			45, 5, 10, 15, " Gnarled Perennial"));
		_endlessLevels.Add(createEndlessLevel("eternalMarch",
			"Reckon you've picked up some battle skills, soldier? Time to put them to the test. The Steamcrusties won't stop coming in this level - how long you survive is up to you!",
			"You put up a good fight out there, no matter what the guys in the break room say. Steve's just jealous because he didn't survive nearly as long as you.",
			51, 5, 10, 15, string.Empty));
		_endlessLevels.Add(createEndlessLevel("endlessNightmare",
			"Endless waves of Nightmare dimension denizens are what you're facing in this level. You could just let them destroy your base for an easy escape, but that's gonna look terrible on your performance review...",
			"Hit the showers soldier, you did a hell of a good job today. Of course, the cost of your battlefield base is coming out of your salary - don't act surprised, it's in your contract.",
			60, 5, 10, 15, string.Empty));
		// tutorial, surrounded and gnarledForest appear in both lists. Endless records use
		// prefixed keys, so their stored values do not collide with the campaign ones.
		_endlessLevels.Add(createEndlessLevel("tutorial",
			"Where are these endless battalions of enemies coming from? Is there some kind of seafood factory churning them out? Sadly, our shoot first, ask question later policy prevents us from finding out.",
			"Stellar effort on the battlefield today. There's no possible way to win against infinity enemies, but we appreciate how hard you tried anyway.",
			75, 5, 10, 15, " Tutorial Infinity"));
		
		yield return 90;
		
		// The seeds are drawn before the bulletin lists exist. They are only used modulo a list
		// length later, so this order causes no problem.
		GenerateNewBulletinSeeds();
		
		_bulletinLosses = new List<string>();
		_bulletinLosses.Add("HEROCORP"+TM+" regrets to inform you that you did not satisfactorily synergise a roadmap to victory. Please, feel free to do better next time.");
		_bulletinLosses.Add("Some battles were not meant to be won. Except the one you just failed. Get back in there and protect our freedom!");
		_bulletinLosses.Add("There is no I in TEAM but there is one in FAIL. This defeat is going on your permanent record.");
		_bulletinLosses.Add("Did you read the mission brief properly? It said to kill everything. Go back and rectify this oversight!");
		_bulletinLosses.Add("No dessert for you until you go back out there and show the enemy what HEROCORP"+TM+" is all about.");
		_bulletinLosses.Add("HEROCORP"+TM+" would like to take the time to inform its employees that we never lose, we'd just damn well better win next time or else!");
		_bulletinLosses.Add("HEROCORP"+TM+" would like to remind you of our mandatory weapons test subject programme following battlefield defeat.");
		_bulletinLosses.Add("You think the enemy is bad, you should see the HEROCORP"+TM+" shareholders when someone loses a battle!");
		_bulletinLosses.Add("They say you should choose your battles wisely. We say you should choose this battle again and try winning this time, dammit!");
		_bulletinLosses.Add("HEROCORP"+TM+" would like to reassure their stockholders that this was not a 'loss', just a minor setback on the road to opportunity.");
		
		_bulletinExtra = new List<string>();
		_bulletinExtra.Add("Just a reminder that our employee cookout is on Wednesday. Please remember to bring your own drinks, plates, cutlery, food and barbecues.");
		_bulletinExtra.Add("It's Bring Your Daughter To Work Day! Please drop them at the firing range so we can test their combat effectiveness and employment suitability");
		_bulletinExtra.Add("A heads-up for all HEROCORP"+TM+" employees, we're going to be testing our live bee ammunition next week. Allergy sufferers can arrange to work from home.");
		_bulletinExtra.Add("A friendly reminder from HEROCORP"+TM+" - Ammunition is NOT a take-home perk. Every bullet you steal is one less dead alien.");
		_bulletinExtra.Add("If any HEROCORP"+TM+" employees you know are suffering from  fungal infections, please report them to our Research department so it can be weaponised.");
		_bulletinExtra.Add("We'd like to remind our employees to ignore the accusations of the protestors outside HEROCORP"+TM+" HQ. All our test subjects are here voluntarily.");
		_bulletinExtra.Add("HEROCORP"+TM+" would like to address the rumours that we're researching a gun that fires live snakes. We've already perfected it, so no more work is needed.");
		_bulletinExtra.Add("Thanks to the selfless work of the brave men and women of HEROCORP"+TM+", you are safe to sleep in your beds tonight. Remembering that is mandatory.");
		_bulletinExtra.Add("Friday is Hawaiian Day! Please report to your supervisor for your grass skirt and coconut bra. Anyone caught skirt- or bra-less will be subject to a review.");
		_bulletinExtra.Add("We're sad to announce that HEROCORP"+TM+"'s Mascot \"Bullety The Bullet\" has been fired. Yes, we're aware of the pun. No, it wasn't intentional.");
		_bulletinExtra.Add("Will all HEROCORP"+TM+" employees please stop using company flamethrowers to prepare their lunches. Each floor has been provided with a panini press for this reason.");
		_bulletinExtra.Add("Remember, the HEROCORP"+TM+" Employee Hunting Trip is coming up! Start working on your cardio, the bosses hate an easy target.");
		_bulletinExtra.Add("Will the employee who was singing 'War, huh, yeah, what is it good for?' in the lift this morning please report to Human Resources to be fired.");
		_bulletinExtra.Add("Will the employee wearing the Peace Symbol t-shirt please report to Human Resources to have your outfit incinerated.");
		_bulletinExtra.Add("Thanks to the efforts of the brave HEROCORP"+TM+" soldiers in the Steamcrust dimension, Seafood Week in the cafeteria is now Seafood Month.");
		_bulletinExtra.Add("Will the employee who drives a red hatchback, license plate 'END WAR', please report to the front desk, a tank has parked on your car.");
		_bulletinExtra.Add("HEROCORP"+TM+" would like to invite all employees with pacifist relatives to enrol them in our new 'Brainwashed Warriors' program.");
		_bulletinExtra.Add("HEROCORP"+TM+" would like to remind all employees to please not use the inter-dimensional rifts as garbage cans.");
		_bulletinExtra.Add("Due to a rising morale problem, HEROCORP"+TM+" is excited to announce our new 'Smile or You're Fired' program.");
		_bulletinExtra.Add("HEROCORP"+TM+" would like to apologise for the incident last week when 'Bring Your Pet To Work Day' coincided with the company-wide barbecue.");
		_bulletinExtra.Add("HEROCORP"+TM+" would like to remind you all that Steve in Acquisitions is a stupid-faced jerk. See what happens when you mess with me, Steve?");
		_bulletinExtra.Add("A reminder for all HEROCORP"+TM+" employees - please lift the toilet seat. The janitorial staff have been armed and authorised to enforce this rule.");
		_bulletinExtra.Add("This Saturday is HEROCORP"+TM+"'s Battle of the Bands! Participants, please make sure you bring your own weapons and ammo.");
		_bulletinExtra.Add("Trans dimensional-rifts are proven to be safe 60% of the time all the time.");
		_bulletinExtra.Add("Reminder: If you haven't filled out your kill reports this week you will not be paid.");
		_bulletinExtra.Add("Remember if you travel to a planet without toilet paper it's your responsibility to clean the suits.");
		_bulletinExtra.Add("All HEROCORP"+TM+" employees are now eligible for a 20% discount at Juice World.");
		_bulletinExtra.Add("Please be advised that the missing red stapler from accounts has been found. We thank you all for your assistance in locating it.");
		_bulletinExtra.Add("Anyone have an iPhone 67 charger cable I can borrow? Please give to Greg on level 70 (Admin).");
		_bulletinExtra.Add("Please note the relaxation pods that were on level 24 and 25 are now being used on Interrogation levels 12-23.");
		_bulletinExtra.Add("It's Jamison's last day today. Please be in reception for cake at 4pm.");
		
		_bulletinPropaganda = new List<string>();
		_bulletinPropaganda.Add("HEROCORP"+TM+" - War is hell, but peace is worse.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Their pain is our gain.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - War is our business, and business is good.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Now 63% less evil.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Over 1,000,000 aliens killed.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Who Ya Gonna Call?");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - No regrets.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Melts the enemy's mouth AND their hands!");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - It's our party and we'll bomb who we want to.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Highest Kill/Death Ratio 3 years running.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We know where you live.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Semper Finance.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We watch the watchmen.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - A Good Ol' Fashioned Quasi-Military Corporate Entity.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We Don't Brake For Enemies.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Shoot First, Shoot More Later.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Peace is for Wusses.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Rest In Pieces.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Keep The Bullets Flyin'.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - No Violence Without Profits");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Formerly Bob's Waterbed Emporium.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - War Is Swell.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We Deliver Explosive Results.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We Are Trouble Shooters.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Dirty Deeds Done Expensively.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - The Many, The Paid.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - You Owe Us.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - We Drop The Bombs That Make The Whole World Sing.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - Violence At A Price.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - The Trusted Name In Interdimensional War.");
		_bulletinPropaganda.Add("HEROCORP"+TM+" - You Pay, We Slay.");
		
		_heroDieMesage = new List<string>();
		_heroDieMesage.Add("A short memorial service will be held after next Wednesday's budget meeting.");
		_heroDieMesage.Add("He died how he lived - as a corporate employee.");
		_heroDieMesage.Add("May he rest in tiny, flaming pieces.");
		_heroDieMesage.Add("He's gone to the big HEROCORP"+TM+" employee break room in the sky.");
		_heroDieMesage.Add("HEROCORP"+TM+" employees don't die, they just...oh wait, yes they do.");
		_heroDieMesage.Add("There's no use crying over spilled internal organs.");
		_heroDieMesage.Add("HEROCORP"+TM+" never leaves a man behind. A corpse is a different matter.");
		_heroDieMesage.Add("HEROCORP"+TM+" would like to remind all employees that the enemy should die, not you.");
		_heroDieMesage.Add("For productivity's sake, HEROCORP"+TM+" asks that you only take a nanosecond of silence for fallen comrades.");
		_heroDieMesage.Add("We will always remember whats-his-face for stuff and things.");
		_heroDieMesage.Add("Ouch, and only one day from retirement...");
		_heroDieMesage.Add("Lucky for his wife and kids we invented cloning.");
		_heroDieMesage.Add("All dead employees will be required to make their own way back to Earth.");
		_heroDieMesage.Add("His last words were \"argghhhhhhhh\" and then some gurgling sound.");
		_heroDieMesage.Add("And that's why we always ask you to fill out your HEROCORP"+TM+" health insurance plan in triplicate.");
		_heroDieMesage.Add("HEROCORP"+TM+" would like to remind all employees that dying is not allowed as per section 5 of your staff manual.");
		_heroDieMesage.Add("Unfortunately this is NOT one of those games where you die and come back as your ancestor even stronger.");
		_heroDieMesage.Add("Did you not read the sign on the way to the mission? It said 'DON'T DIE'!");
		_heroDieMesage.Add("HEROCORP"+TM+" would like to remind all employees that dying is subject to your managers approval.");
		_heroDieMesage.Add("HEROCORP"+TM+" would like to remind all employees that you will be charged a 'KIA' fee.");
		
		// Four revive texts, picked with the propaganda seed.
		_freeReviveMessage = new List<string>();
		_freeReviveMessage.Add("Didn't you listen during training? You're supposed to keep your employees ALIVE. HEROCORP"+TM+" will resurrect them this time. Don't mess up again.");
		_freeReviveMessage.Add("Due to a lack of funeral funds, HEROCORP"+TM+" will resurrect your employee this time. Next time, we'll just dock your pay.");
		_freeReviveMessage.Add("HEROCORP"+TM+" scientists need a test subject for their experimental 'REZ-O-RECT' ray, so we'll bring your dead employee back this time.");
		_freeReviveMessage.Add("HEROCORP"+TM+" will resurrect your employee, because everybody makes mistake. Note the singular? Don't mess up again!");
		
		yield return 100;
	}
	
	/// <summary>
	/// Scans from the last campaign level back and returns the highest index whose stored rating is
	/// above 0, or -1 if there is none. It reports the furthest level beaten, not a count, so an
	/// uncompleted earlier level does not lower the result.
	/// </summary>
	public static int GetLastLevelCompleted() {
		for (int i = _campaignLevels.Count - 1; i >= 0; i--) {
			if (getCampaignLevelRecord(_campaignLevels[i].prefabName) > 0) {
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// isEndless defaults to false, and every call in init leaves it that way. Endless levels go
	/// through createEndlessLevel instead.
	/// </summary>
	public static GE_LevelInfo createLevelInfo(string inPrefabName, string levelDescription, string bulletinMessage, bool isEndless = false) {
		GE_LevelInfo levelInfo = new GE_LevelInfo();
		levelInfo.prefabName = inPrefabName;
		// The display name always follows the prefab name, converted from camel case by MGTools.
		levelInfo.levelDisplayName = MGTools.ToSpaceSeparatedStringFromCamelCase(levelInfo.prefabName);
		levelInfo.levelDescription = levelDescription;
		levelInfo.bulletinMessage = bulletinMessage;
		levelInfo.isEndless = isEndless;
		return levelInfo;
	}
	
	/// <summary>
	/// A non-empty override replaces the derived display name. wavesForStars always has three
	/// entries in star order, for example 5, 10 and 15 for every endless level built in init.
	/// </summary>
	public static GE_EndlessLevelInfo createEndlessLevel(string inPrefabName, string levelDescription, string bulletinMessage, int starsToUnlock, int wavesForStar1, int wavesForStar2, int wavesForStar3, string displayNameOverride = "") {
		GE_EndlessLevelInfo levelInfo = new GE_EndlessLevelInfo();
		levelInfo.prefabName = inPrefabName;
		string displayName = MGTools.ToSpaceSeparatedStringFromCamelCase(levelInfo.prefabName);
		if (displayNameOverride != string.Empty) {
			displayName = displayNameOverride;
		}
		levelInfo.levelDisplayName = displayName;
		levelInfo.levelDescription = levelDescription;
		levelInfo.bulletinMessage = bulletinMessage;
		levelInfo.isEndless = true;
		levelInfo.starsToUnlock = starsToUnlock;
		levelInfo.wavesForStars = new int[3];
		levelInfo.wavesForStars[0] = wavesForStar1;
		levelInfo.wavesForStars[1] = wavesForStar2;
		levelInfo.wavesForStars[2] = wavesForStar3;
		return levelInfo;
	}
	
	#endregion
	
	
	#region busy work
	
	/// <summary>
	/// Maps a hero class to its weapon family list. Saboteur and scientist share the pistol list,
	/// and an unmatched value returns null. The list returned is the one this class holds, so a
	/// caller that edits it changes the tier table.
	/// </summary>
	public static List<string> GetWeaponList(GE_HeroDataFile.ENUM_HeroClass inClass) {
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				return _wpnPurchaseSequence_heavy;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				return _wpnPurchaseSequence_mortarCannons;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				return _wpnPurchaseSequence_sniperRifles;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				return _wpnPurchaseSequence_pistols;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				return _wpnPurchaseSequence_machineGuns;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				return _wpnPurchaseSequence_pistols;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				return _wpnPurchaseSequence_rocketLaunchers;
		}
		return null;
	}
	
	/// <summary>
	/// One armour list per class. An unmatched value returns null, and the list returned is the
	/// live tier table.
	/// </summary>
	public static List<string> GetArmourList(GE_HeroDataFile.ENUM_HeroClass inClass) {
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				return _armourPurchaseSequence_assault;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				return _armourPurchaseSequence_bombardier;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				return _armourPurchaseSequence_recon;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				return _armourPurchaseSequence_saboteur;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				return _armourPurchaseSequence_engineer;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				return _armourPurchaseSequence_scientist;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				return _armourPurchaseSequence_rocketeer;
		}
		return null;
	}
	
	/// <summary>
	/// These setters store the index as given, with no range or duplicate check. Duplicate slots
	/// are cleared only by dataLoad_heroTeam.
	/// </summary>
	public static void setActiveHeroSlot1(int inHeroIndex) {
		_activeHeroSlot1 = inHeroIndex;
	}
	public static void setActiveHeroSlot2(int inHeroIndex) {
		_activeHeroSlot2 = inHeroIndex;
	}
	public static void setActiveHeroSlot3(int inHeroIndex) {
		_activeHeroSlot3 = inHeroIndex;
	}
	public static int getActiveHeroSlot1() {
		return _activeHeroSlot1;
	}
	public static int getActiveHeroSlot2() {
		return _activeHeroSlot2;
	}
	public static int getActiveHeroSlot3() {
		return _activeHeroSlot3;
	}
	
	/// <summary>
	/// True when any active slot holds the index. Empty slots hold -1, so passing -1 returns true
	/// whenever any slot is empty.
	/// </summary>
	public static bool getTeamIndexAlreadyInUse(int inIndex) {
		if (_activeHeroSlot1 == inIndex) {
			return true;
		}
		if (_activeHeroSlot2 == inIndex) {
			return true;
		}
		if (_activeHeroSlot3 == inIndex) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns the shared list itself, not a copy.
	/// </summary>
	public static List<GE_HeroDataFile.ENUM_HeroClass> getClassUnlockSequence() {
		return _classUnlockSequence;
	}
	
	/// <summary>
	/// Display text per class. A value not in the switch gives an empty string, and
	/// getClassEncyclopediaExtra below behaves the same way.
	/// </summary>
	public static string getClassDescription(GE_HeroDataFile.ENUM_HeroClass inClass) {
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				return "If frying the enemy with powerful energy weapons and healing "
					+"their squadmates is wrong, then the HEROCORP"+GE_GameData.TM+" Assault Unit "
					+"will never, under any circumstances, be right.";
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				return "The motto of the HEROCORP"+GE_GameData.TM+" Bombadier Corps is 'why walk "
					+"when you can rain explosives on the enemy from far away?' They're like "
					+"a first and last line of defense rolled into one!";
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				return "You won't know true battlefield domination until you get a grease "
					+"monkey on your team. Give them the right tools and they'll have their "
					+"squadmates shielded and your towers repaired and boosted in no time.";
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				return "Recon units are the eyes of your battlefield squad. Send them up "
					+"front to scope out the enemy so the boys at your base can make it "
					+"rain bullets. Don't worry about them getting caught - they've won the "
					+"HEROCORP"+GE_GameData.TM+" track meet for as long as anyone can remember.";
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				return "The HEROCORP"+GE_GameData.TM+" Rocketeer Unit is not affiliated with the 1991 "
					+"movie of the same name. It is, however, affiliated with deadly missile "
					+"fire and turning enemies into clouds of sizzling gibs.";
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				return "Thank HEROCORP"+GE_GameData.TM+" these sneaky b@$tards are on our side. "
					+"They've got a whole bag of tricks to turn the enemy's day from "
					+"'bad' into 'worse', and they're in the habit of leaving explosive "
					+"'surprises' for anyone they don't like.";
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				return "These poindexters joined HEROCORP"+GE_GameData.TM+" to show the world "
					+"how much ass science can kick. They're all brains and no brawn, so "
					+"make sure you keep them covered while they lay waste to the enemy.";
			
		}
		return string.Empty;
	}
	
	
	
	
	public static string getClassEncyclopediaExtra(GE_HeroDataFile.ENUM_HeroClass inClass) {
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				return "- Has the ability to heal squadmates\n- Highly skilled in energy weapons";
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				return "- Extreme explosive damage\n- Can make it rain bombs from the sky "
					+"which comes in handy when the enemy forgets its umbrella";
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				return "- The unsung workhorse of the classes\n- Perfect for repairing or "
					+"boosting towers from long range";
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				return "- Long range sniper abilities make this class your first line of defense"
					+"\n- Mark target ability is powerful when used with other classes";
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				return "- Splash damage on weapons can make the difference in battle\n"
					+"- Can attack both airborne and ground enemies";
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				return "- Unique abilities allow them to disrupt the enemy\n- The only class not "
					+"to pass the psych test";
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				return "- Able to cheat death thanks to battlefield cloning skill\n- Highly "
					+"effective combat abilities thanks to weaponized science";
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Both getters return the live lists built by init, or null before init has run.
	/// </summary>
	public static List<GE_LevelInfo> getCampaignLevels() {
		return _campaignLevels;
	}
	
	public static List<GE_EndlessLevelInfo> getEndlessLevels() {
		return _endlessLevels;
	}
	
	#endregion
	
	#region Abilities & Classes
	
	/// <summary>
	/// Read-only properties, but the dictionaries they return can still be modified.
	/// </summary>
	public static Dictionary<string, System.Type> assaultAbilities {get{return _assaultAbilities;}}
	public static Dictionary<string, System.Type> bombardierAbilities {get{return _bombardierAbilities;}}
	public static Dictionary<string, System.Type> engineerAbilities {get{return _engineerAbilities;}}
	public static Dictionary<string, System.Type> rocketeerAbilities {get{return _rocketeerAbilities;}}
	public static Dictionary<string, System.Type> reconAbilities {get{return _reconAbilities;}}
	public static Dictionary<string, System.Type> saboteurAbilities {get{return _saboteurAbilities;}}
	public static Dictionary<string, System.Type> scientistAbilities {get{return _scientistAbilities;}}
	
	/// <summary>
	/// Same maps as the properties above, chosen by class. An unmatched value returns null.
	/// </summary>
	public static Dictionary<string, System.Type> getAbilitiesListByClass(GE_HeroDataFile.ENUM_HeroClass inClass) {
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				return _assaultAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				return _bombardierAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				return _engineerAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				return _rocketeerAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				return _reconAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				return _saboteurAbilities;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				return _scientistAbilities;
		}
		return null;
	}
	
	
	
	/// <summary>
	/// Tier counts per weapon family, read from the sequence lists. They throw
	/// NullReferenceException before init has built those lists.
	/// </summary>
	public static int num_machineGuns { get{ return _wpnPurchaseSequence_machineGuns.Count; }}
	public static int num_pistols { get{ return _wpnPurchaseSequence_pistols.Count; }}
	public static int num_rocketLaunchers { get{ return _wpnPurchaseSequence_rocketLaunchers.Count; }}
	public static int num_mortarCannons { get{ return _wpnPurchaseSequence_mortarCannons.Count; }}
	public static int num_heavy { get{ return _wpnPurchaseSequence_heavy.Count; }}
	public static int num_sniperRifles { get{ return _wpnPurchaseSequence_sniperRifles.Count; }}
	
	/// <summary>
	/// The best tier equals the list length because tiers start at 1. A class outside the six
	/// families, such as random, gets int.MaxValue.
	/// </summary>
	public static int GetBestWeaponTier(ENUM_weaponClass inClass) {
		switch (inClass) {
			case ENUM_weaponClass.heavy:
				return _wpnPurchaseSequence_heavy.Count;
			case ENUM_weaponClass.mortar:
				return _wpnPurchaseSequence_mortarCannons.Count;
			case ENUM_weaponClass.machineGun:
				return _wpnPurchaseSequence_machineGuns.Count;
			case ENUM_weaponClass.sniper:
				return _wpnPurchaseSequence_sniperRifles.Count;
			case ENUM_weaponClass.rocketLauncher:
				return _wpnPurchaseSequence_rocketLaunchers.Count;
			case ENUM_weaponClass.pistol:
				return _wpnPurchaseSequence_pistols.Count;
		}
		return int.MaxValue;
	}
	
	/// <summary>
	/// Armour tier counts per class. Each is 7 after init, since every class list has seven
	/// entries.
	/// </summary>
	public static int num_assaultArmour { get{ return _armourPurchaseSequence_assault.Count; }}
	public static int num_bombardierArmour { get{ return _armourPurchaseSequence_bombardier.Count; }}
	public static int num_engineerArmour { get{ return _armourPurchaseSequence_engineer.Count; }}
	public static int num_rocketeerArmour { get{ return _armourPurchaseSequence_rocketeer.Count; }}
	public static int num_reconArmour { get{ return _armourPurchaseSequence_recon.Count; }}
	public static int num_saboteurArmour { get{ return _armourPurchaseSequence_saboteur.Count; }}
	public static int num_scientistArmour { get{ return _armourPurchaseSequence_scientist.Count; }}
	
	#endregion
	
	
	
	
	
	#region ability methods
	
	/// <summary>
	/// Creates a new instance of the registered type with Activator.CreateInstance on every call,
	/// so callers never share skill objects, and writes the lookup key into skillName. An unknown
	/// name returns null and logs only when inReportFail is true.
	/// </summary>
	public static GE_BasePassiveSkill getPassiveSkillByName(string inName, bool inReportFail = false) {
		if (_heroSkills.ContainsKey(inName)) {
			GE_BasePassiveSkill skill = Activator.CreateInstance(_heroSkills[inName]) as GE_BasePassiveSkill;
			skill.skillName = inName;
			return skill;
		}
		if (inReportFail) {
			Debug.LogError("no passive skill named: " + inName);
		}
		return null;
	}
	
	/// <summary>
	/// Same pattern as getPassiveSkillByName, using the merged active ability map, so any class's
	/// ability resolves by name.
	/// </summary>
	public static GE_BaseActiveAbility getActiveAbilityByName(string inName, bool inReportFail = false) {
		if (_heroAbilities.ContainsKey(inName)) {
			GE_BaseActiveAbility ability = Activator.CreateInstance(_heroAbilities[inName]) as GE_BaseActiveAbility;
			ability.skillName = inName;
			return ability;
		}
		if (inReportFail) {
			Debug.LogError("no active ability named: " + inName);
		}
		return null;
	}
	
	#endregion
	
	#region core slot data saves
	
	/// <summary>
	/// Reads the slot's tech level, unlocked hero slots, coins and gems through
	/// MGLocalStorage.getInt, not the global getters used for achievements and settings. Missing
	/// keys read as 0.
	/// </summary>
	public static void loadCoreValuesOnCurrentSlot() {
		_techLevel = MGLocalStorage.getInt("techLevel", 0);
		_heroSlotsUnlocked = MGLocalStorage.getInt("heroSlotsUnlocked", 0);
		_heroCoins = MGLocalStorage.getInt("heroCoins", 0);
		_numGems = MGLocalStorage.getInt("gems", 0);
	}
	
	/// <summary>
	/// Resets in-memory slot state only and writes nothing to storage. The dictionaries are null
	/// before init, which is why each Clear is guarded.
	/// </summary>
	public static void clearListsAndDictionaries() {
		if (_heroTeam != null) {
			_heroTeam.Clear();
		}
		
		_activeHeroSlot1 = -1;
		_activeHeroSlot2 = -1;
		_activeHeroSlot3 = -1;
		
		if (_wpnInventory != null) {
			_wpnInventory.Clear();
		}
		if (_armourInventory != null) {
			_armourInventory.Clear();
		}
		
		_inventoryUniqueWeaponIDGlobal = 0;
		_inventoryUniqueArmourIDGlobal = 0;
		
		_techLevel = 0;
		_heroSlotsUnlocked = 0;
		_heroCoins = 0;
		_numGems = 0;
	}
	#endregion
	
	
	#region Hero factory (initialisation)
	
	/// <summary>
	/// Picks one of the seven classes uniformly and builds the hero with createNewHero. The hero is
	/// not added to the team or saved.
	/// </summary>
	public static GE_HeroDataFile createRandomHero() {
		List<GE_HeroDataFile.ENUM_HeroClass> classList = new List<GE_HeroDataFile.ENUM_HeroClass>();
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.assault);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.bombardier);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.engineer);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.recon);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.rocketeer);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.saboteur);
		classList.Add(GE_HeroDataFile.ENUM_HeroClass.scientist);
		
		return GE_GameData.createNewHero(MGTools.getRandomElementFromList<GE_HeroDataFile.ENUM_HeroClass>(classList));
	}
	
	/// <summary>
	/// Returns the first team member of the class in dictionary enumeration order, or null if there
	/// is none.
	/// </summary>
	public static GE_HeroDataFile getHerobyClass(GE_HeroDataFile.ENUM_HeroClass inClass) {
		foreach (KeyValuePair<int, GE_HeroDataFile> hero in _heroTeam) {
			if (hero.Value.heroClass == inClass) {
				return hero.Value;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns a first name, a space and a surname. Unique mode draws from the Remaining pools and
	/// removes what it draws, while the default mode picks from the full lists and can repeat
	/// names.
	/// </summary>
	public static string generateHeroName(GE_HeroDataFile.ENUM_HeroClass inClass, bool inUnique = false) {
		
		
		List<string> nameList = _genericHeroNameList;
		if (inUnique) {
			
			
			// Every pool is checked on each call, not just the ones used now. Any pool emptied by
			// an earlier draw is refilled before the draws below, so they never see an empty list.
			if (_heroSurnameListRemaining.Count < 1) {
				_heroSurnameListRemaining.AddRange(_heroSurnameList);
			}
			if (_genericHeroNameListRemaining.Count < 1) {
				_genericHeroNameListRemaining.AddRange(_genericHeroNameList);
			}
			if (_assaultHeroNameListRemaining.Count < 1) {
				_assaultHeroNameListRemaining.AddRange(_assaultHeroNameList);
			}
			if (_bombardierHeroNameListRemaining.Count < 1) {
				_bombardierHeroNameListRemaining.AddRange(_bombardierHeroNameList);
			}
			if (_engineerHeroNameListRemaining.Count < 1) {
				_engineerHeroNameListRemaining.AddRange(_engineerHeroNameList);
			}
			if (_rocketeerHeroNameListRemaining.Count < 1) {
				_rocketeerHeroNameListRemaining.AddRange(_rocketeerHeroNameList);
			}
			if (_reconHeroNameListRemaining.Count < 1) {
				_reconHeroNameListRemaining.AddRange(_reconHeroNameList);
			}
			if (_saboteurHeroNameListRemaining.Count < 1) {
				_saboteurHeroNameListRemaining.AddRange(_saboteurHeroNameList);
			}
			if (_scientistHeroNameListRemaining.Count < 1) {
				_scientistHeroNameListRemaining.AddRange(_scientistHeroNameList);
			}
			
			
			
			
			
			// Random.value lies in [0, 1], so the class pool is used about 67% of the time and the
			// generic Remaining pool otherwise.
			nameList = _genericHeroNameListRemaining;
			switch (inClass) {
				case GE_HeroDataFile.ENUM_HeroClass.assault:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _assaultHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.bombardier:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _bombardierHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.engineer:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _engineerHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.recon:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _reconHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _rocketeerHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.saboteur:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _saboteurHeroNameListRemaining;
					}
					break;
				case GE_HeroDataFile.ENUM_HeroClass.scientist:
					if (UnityEngine.Random.value > 0.33f) {
						nameList = _scientistHeroNameListRemaining;
					}
					break;
			}
			
			
			string usedName = MGTools.getRandomElementFromList<string>(nameList);
			// Removal happens only in the pool that was chosen. A first name present in two pools,
			// such as jet in the generic and rocketeer lists, can still come up twice before
			// either pool runs out.
			nameList.Remove(usedName);
			
			string usedSurname = MGTools.getRandomElementFromList<string>(_heroSurnameListRemaining);
			_heroSurnameListRemaining.Remove(usedSurname);
			
			return usedName + " " + usedSurname;
			
			
		}
		
		
		// Non-unique path with the same roughly two-thirds split between class and generic lists.
		// Nothing is removed, so two heroes can get identical names.
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _assaultHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _bombardierHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _engineerHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _reconHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _rocketeerHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _saboteurHeroNameList;
				}
				break;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				if (UnityEngine.Random.value > 0.33f) {
					nameList = _scientistHeroNameList;
				}
				break;
		}
		// The two picks are independent, so first name and surname can be the same word: danger is
		// in both the generic first names and the surnames.
		return MGTools.getRandomElementFromList<string>(nameList) + " " + MGTools.getRandomElementFromList<string>(_heroSurnameList);
	}
	
	
	/// <summary>
	/// Builds a hero that is neither on the team nor saved yet. It gets its class's first active
	/// ability, a generated name unless nameOverride is non-empty, no equipped items and zero XP.
	/// </summary>
	public static GE_HeroDataFile createNewHero(GE_HeroDataFile.ENUM_HeroClass inClass, string nameOverride = "") {
		
		
		GE_HeroDataFile newHero = new GE_HeroDataFile();
		// GetFirstAbilityName returns an empty string for a class it does not list, and that empty
		// string is what gets passed here in that case.
		newHero.addSkillBySkillName(GetFirstAbilityName(inClass), 0);
		
		
		if (nameOverride != string.Empty) {
			newHero.heroName = nameOverride;
		}
		else {
			// false gives a plain random name that may repeat. Unique draws happen only when a
			// caller invokes generateHeroName with true.
			newHero.heroName = generateHeroName(inClass, false);
		}
		
		
		newHero.heroClass = inClass;
		
		// use default load out (can override later)
		newHero.equippedWpnID = -1;
		newHero.equippedArmourID = -1;
		
		// zero out xp meter
		newHero.xp = 0;
		
		return newHero;
	}
	
	/// <summary>
	/// Every key returned is registered in the matching class's ability map in init, so
	/// getActiveAbilityByName can resolve it.
	/// </summary>
	public static string GetFirstAbilityName(GE_HeroDataFile.ENUM_HeroClass inClass)
	{
		
		switch (inClass) {
				case GE_HeroDataFile.ENUM_HeroClass.assault:
					return "shockWave";
					
				case GE_HeroDataFile.ENUM_HeroClass.bombardier:
					return "firebomb";
					
				case GE_HeroDataFile.ENUM_HeroClass.engineer:
					return "ultratower";
					
				case GE_HeroDataFile.ENUM_HeroClass.recon:
					return "markEnemy";
					
				case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
					return "jetpack";
					
				case GE_HeroDataFile.ENUM_HeroClass.saboteur:
					return "landmine";
					
				case GE_HeroDataFile.ENUM_HeroClass.scientist:
					return "clone";
			}
		
		return string.Empty;
	}
	
	/// <summary>
	/// Builds one hero of each class with 10000 XP and a tier-1 weapon, saves the team and
	/// inventories, and raises the tech level. On an empty team the seven heroes take indices 0 to
	/// 6, and only the first three fill active slots.
	/// </summary>
	public static void setFullTestingData() {
		
		GE_HeroDataFile heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.assault);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		GE_HeroWeapon wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.heavy);
		GE_GameData.addWeaponToInventory(wpn);
		// heroData refers to the object already stored in the team, so setting the weapon id after
		// addHeroToTeam still reaches the hero that gets saved.
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.bombardier);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.mortar);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.rocketeer);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.rocketLauncher);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.engineer);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.machineGun);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.recon);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		// Recon, saboteur and scientist get the same tier-1 machine gun as the engineer.
		// addWeaponToInventory matches it by prefab name, so all four heroes end up with one
		// shared inventory id.
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.machineGun);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.saboteur);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.machineGun);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		heroData = createNewHero(GE_HeroDataFile.ENUM_HeroClass.scientist);
		heroData.xp = 10000;
		addHeroToTeam(heroData);
		wpn = GE_GameData.createHeroWeapon(1, ENUM_weaponClass.machineGun);
		GE_GameData.addWeaponToInventory(wpn);
		heroData.equippedWpnID = wpn.uniqueID;
		
		// The armour inventory is saved as well, although this method adds no armour.
		GE_GameData.dataSave_heroTeam();
		GE_GameData.dataSave_wpnInventory();
		GE_GameData.dataSave_armourInventory();
		
		// setTechLevel only raises the value, so a slot already above 100 keeps its higher level.
		GE_GameData.setTechLevel(100);
	}
	
	/// <summary>
	/// Creates the tier-1 weapon for the hero's class. With saveData false it returns the weapon
	/// with no owner and nothing stored. Otherwise the first word of the hero's name becomes the
	/// owner, and the weapon is added to the inventory, equipped and saved.
	/// </summary>
	public static GE_HeroWeapon createDefaultWeaponForHero(GE_HeroDataFile inHeroData, bool saveData = true) {
		
		GE_HeroWeapon wpn = createDefaultWeaponByClass(inHeroData.heroClass);
		
		// createDefaultWeaponByClass returns null for a class it does not list, and then nothing
		// is stored or equipped.
		if (wpn != null) {
			
			string heroName = inHeroData.heroName;
			// The name is split on spaces: for a hero named jet ryu the owner is jet, and a
			// one-word name is used whole.
			string[] names = inHeroData.heroName.Split(' ');
			if (names.Length > 1) {
				heroName = names[0];
			}
			
			if (saveData) {
				wpn.owner = heroName;
				
				// If the inventory already holds this prefab, the new object is not stored. The
				// hero gets the existing entry's id, and that entry keeps its earlier owner.
				addWeaponToInventory(wpn);
				inHeroData.equippedWpnID = wpn.uniqueID;
				
				dataSave_wpnInventory();
			}
			return wpn;
			
			
		}
		return null;
	}
	
	/// <summary>
	/// Tier 1 of the class's weapon family. Saboteur and scientist both get the first pistol.
	/// </summary>
	public static GE_HeroWeapon createDefaultWeaponByClass(GE_HeroDataFile.ENUM_HeroClass inClass) {
		GE_HeroWeapon wpn = null;
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				wpn = createHeroWeapon(1, ENUM_weaponClass.heavy);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				wpn = createHeroWeapon(1, ENUM_weaponClass.mortar);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				wpn = createHeroWeapon(1, ENUM_weaponClass.machineGun);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				wpn = createHeroWeapon(1, ENUM_weaponClass.sniper);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				wpn = createHeroWeapon(1, ENUM_weaponClass.rocketLauncher);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				wpn = createHeroWeapon(1, ENUM_weaponClass.pistol);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				wpn = createHeroWeapon(1, ENUM_weaponClass.pistol);
				break;
		}
		
		return wpn;
	}
	
	
	
	/// <summary>
	/// Same steps as createDefaultWeaponForHero with saving always on: the owner is set, and the
	/// armour is added, equipped and saved.
	/// </summary>
	public static GE_HeroArmour createDefaultArmourForHero(GE_HeroDataFile inHeroData) {
		GE_HeroArmour armr = createDefaultArmourByClass(inHeroData.heroClass);
		if (armr != null) {
			
			string heroName = inHeroData.heroName;
			string[] names = inHeroData.heroName.Split(' ');
			if (names.Length > 1) {
				heroName = names[0];
			}
				
			armr.owner = heroName;
			
			addArmourToInventory(armr);
			inHeroData.equippedArmourID = armr.uniqueID;
			
			dataSave_armourInventory();
			
			return armr;
		}
		return null;
	}
	
	/// <summary>
	/// Tier 1 of the class's armour list. Each hero class maps to the armour class of the same
	/// name.
	/// </summary>
	public static GE_HeroArmour createDefaultArmourByClass(GE_HeroDataFile.ENUM_HeroClass inClass) {
		GE_HeroArmour armr = null;
		switch (inClass) {
			case GE_HeroDataFile.ENUM_HeroClass.assault:
				armr = createHeroArmour(1, ENUM_armourClass.assault);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.bombardier:
				armr = createHeroArmour(1, ENUM_armourClass.bombardier);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.engineer:
				armr = createHeroArmour(1, ENUM_armourClass.engineer);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.recon:
				armr = createHeroArmour(1, ENUM_armourClass.recon);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.rocketeer:
				armr = createHeroArmour(1, ENUM_armourClass.rocketeer);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.saboteur:
				armr = createHeroArmour(1, ENUM_armourClass.saboteur);
				break;
			case GE_HeroDataFile.ENUM_HeroClass.scientist:
				armr = createHeroArmour(1, ENUM_armourClass.scientist);
				break;
		}
		return armr;
	}
	
	#endregion
	
	#region Tower methods
	/// <summary>
	/// Works for numeric and string keys alike because it calls ToString on the boxed value. A
	/// missing tower or key is logged and gives an empty string.
	/// </summary>
	public static string getStringValForTower(string towerName, string inKey) {
		if (!_gameData.ContainsKey(towerName)) {
			Debug.Log("GE_GameData > getStringValForTower() tower not found ("+towerName+") inKey: "+inKey);
			return string.Empty;
		}
		if (!_gameData[towerName].ContainsKey(inKey)) {
			Debug.Log("GE_GameData > getStringValForTower() key not found ("+inKey+")");
			return string.Empty;
		}
		return _gameData[towerName][inKey].ToString();
	}
	
	/// <summary>
	/// Unboxes with a float cast, so it works only for numeric keys: a string key such as icon
	/// throws InvalidCastException. A missing tower or key is logged and returns 0.
	/// </summary>
	public static float getFloatValForTower(string towerName, string inKey) {
		if (!_gameData.ContainsKey(towerName)) {
			Debug.Log("GE_GameData > getFloatValForTower() tower not found ("+towerName+") inKey: "+inKey);
			return 0f;
		}
		if (!_gameData[towerName].ContainsKey(inKey)) {
			Debug.Log("GE_GameData > getFloatValForTower() key not found ("+inKey+")");
			return 0f;
		}
		return (float)_gameData[towerName][inKey];
	}
	
	#endregion
	
	#region Misc Helpers
	/// <summary>
	/// Enum.Parse is case-sensitive in this call and throws ArgumentException when the name is not
	/// a member of towerArchType.
	/// </summary>
	public static GE_GameConst.towerArchType getTowerType(string towerInternalName) {
		return ((GE_GameConst.towerArchType)System.Enum.Parse(typeof(GE_GameConst.towerArchType), towerInternalName));
	}
	#endregion
	
	#region Gang Money & Supply
	/// <summary>
	/// Only raises the value unless overrideCheck is set. Storage and the cache are written
	/// together.
	/// </summary>
	public static void setHeroSlotsUnlocked(int inVal, bool overrideCheck = false) {
		if (inVal < _heroSlotsUnlocked && !overrideCheck) {
			return;
		}
		MGLocalStorage.setInt("heroSlotsUnlocked", inVal);
		_heroSlotsUnlocked = inVal;
	}
	// $$$
	public static int getNumHeroCoins() {
		return _heroCoins;
	}
	/// <summary>
	/// Coins are kept within 0 to 9,999,999 and written to storage at once.
	/// </summary>
	public static void setHeroCoins(int inNum) {
		_heroCoins = Mathf.Clamp(inNum, 0, 9999999);
		MGLocalStorage.setInt("heroCoins", _heroCoins);
	}
	public static void giveHeroCoins(int inNum) {
		// A grant above the cap is ignored entirely. A smaller one is clamped, but the achievement
		// total still receives the full amount: with 9,999,000 coins, giving 5,000 stores
		// 9,999,999 and reports 5,000.
		if (inNum > 9999999) {
			return;
		}
		_heroCoins = Mathf.Clamp(_heroCoins+inNum, 0, 9999999);
		MGLocalStorage.setInt("heroCoins", _heroCoins);
		AchievementManager.AchievementAddToTotalEarnings(inNum);
	}
	public static void spendHeroCoins(int inNum) {
		// Spending more than is held stops at 0. The achievement total records the amount asked
		// for, not the amount taken.
		_heroCoins = Mathf.Clamp(_heroCoins-inNum, 0, 9999999);
		MGLocalStorage.setInt("heroCoins", _heroCoins);
		AchievementManager.AchievementAddToTotalSpendings(inNum);
	}
	// gems
	public static int getNumGems() {
		return _numGems;
	}
	public static void setGems(int inNum) {
		// Gems use a lower cap of 9999 and no achievement tracking.
		_numGems = Mathf.Clamp(inNum, 0, 9999);
		MGLocalStorage.setInt("gems", _numGems);
	}
	public static void giveGems(int inNum) {
		_numGems = Mathf.Clamp(_numGems+inNum, 0, 9999);
		MGLocalStorage.setInt("gems", _numGems);
	}
	public static void spendGems(int inNum) {
		_numGems = Mathf.Clamp(_numGems-inNum, 0, 9999);
		MGLocalStorage.setInt("gems", _numGems);
	}
	
	public static bool getTechTreeNodeUnlock(string inTechName) {
		return false;
	}
	
	public static int getNumSupply(string inSupplyName) {
		return 0;
	}
	
	/// <summary>
	/// Counts team members whose IsDead is false.
	/// </summary>
	public static int getNumHeroesAlive() {
		int val = 0;
		foreach (KeyValuePair<int, GE_HeroDataFile> data in _heroTeam) {
			if (!data.Value.IsDead) {
				val++;
			}
		}
		return val;
	}
	
	#endregion
	
	
	#region Hero Team methods
	
	/// <summary>
	/// Assigns the lowest team index from 0 to 8 that is not yet used. This overwrites any
	/// teamIndex the hero already had, including one read back from a save.
	/// </summary>
	public static void addHeroToTeam(GE_HeroDataFile inHero) {
		
		for (int i = 0; i < 9; i++) {
			if (!_heroTeam.ContainsKey(i)) {
				inHero.teamIndex = i;
				break;
			}
		}
		
		// When all nine indices are taken, the loop leaves teamIndex unchanged, and the error is
		// logged only if that value is -1.
		if (inHero.teamIndex == -1) {
			Debug.LogError("could not assign a valid team index to new hero - all slots appear taken");
		}
		
		// If the index is not yet in an active slot, the hero takes the first empty one. A
		// teamIndex of -1 matches empty slots, so such a hero is never placed in a slot.
		if (!getTeamIndexAlreadyInUse(inHero.teamIndex)) { // can equip
			if (_activeHeroSlot1 < 0) {
				_activeHeroSlot1 = inHero.teamIndex;
			}
			else if (_activeHeroSlot2 < 0) {
				_activeHeroSlot2 = inHero.teamIndex;
			}
			else if (_activeHeroSlot3 < 0) {
				_activeHeroSlot3 = inHero.teamIndex;
			}
		}
		
		// A hero whose index is already a key is logged instead of added, so it does not join the
		// team.
		if (!_heroTeam.ContainsKey(inHero.teamIndex)) {
			_heroTeam.Add(inHero.teamIndex, inHero);
		}
		else {
			Debug.LogError("could not add hero to team, key already taken in team dictionary: " + inHero.teamIndex);
		}
	}
	
	/// <summary>
	/// Live dictionary, so a caller's edits go straight into team state.
	/// </summary>
	public static Dictionary<int, GE_HeroDataFile> getHeroTeam() {
		return _heroTeam;
	}
	
	/// <summary>
	/// Exact, case-sensitive match on the full name. Returns the first hit in enumeration order, or
	/// logs a warning and returns null.
	/// </summary>
	public static GE_HeroDataFile getHeroByName(string inName) {
		foreach (KeyValuePair<int, GE_HeroDataFile> heroData in _heroTeam) {
			if (heroData.Value.heroName == inName) {
				return heroData.Value;
			}
		}
		Debug.LogWarning("no hero by the name of " + inName);
		return null;
	}
	
	/// <summary>
	/// Walks the team in enumeration order while remembering the previous entry. If the current
	/// hero has a predecessor, that hero is returned. If the current hero is first or not on the
	/// team, the loop runs on and the last hero is returned, which wraps around; null comes back
	/// only for an empty team.
	/// </summary>
	public static GE_HeroDataFile getPrevTeamMember(GE_HeroDataFile currentMember) {
		GE_HeroDataFile lastHero = null;
		foreach (KeyValuePair<int, GE_HeroDataFile> heroData in _heroTeam) {
			if (currentMember == heroData.Value) {
				if (lastHero != null) {
					return lastHero;
				}
			}
			lastHero = heroData.Value;
		}
		if (lastHero != null) {
			return lastHero;
		}
		Debug.LogError("getPrevTeamMember() > returning null");
		return null;
	}
	
	/// <summary>
	/// Returns the entry after the current hero. When the current hero is last or not on the team,
	/// it wraps to the first entry, and null comes back only for an empty team.
	/// </summary>
	public static GE_HeroDataFile getNextTeamMember(GE_HeroDataFile currentMember) {
		GE_HeroDataFile firstHero = null;
		bool found = false;
		foreach (KeyValuePair<int, GE_HeroDataFile> heroData in _heroTeam) {
			if (firstHero == null) {
				firstHero = heroData.Value;
			}
			
			if (found) {
				return heroData.Value;
			}
			if (currentMember == heroData.Value) {
				found = true;
			}
			
			
			
		}
		if (firstHero != null) {
			return firstHero;
		}
		Debug.LogError("getNextTeamMember() > returning null");
		return null;
	}
	#endregion
	
	
	#region HeroTeam Data Ops
	
	/// <summary>
	/// Empties the nine stored team slots only. The in-memory team stays as it is.
	/// </summary>
	public static void wipeHeroTeam() {
		for (int i = 0; i < 9; i++) {
			MGLocalStorage.setString("heroTeam_slot"+i, string.Empty);
		}
	}
	
	/// <summary>
	/// Each hero is written under its own teamIndex. Slots of heroes no longer on the team keep
	/// their old string unless wipeHeroTeam cleared them first, so a later load brings them back.
	/// </summary>
	public static void dataSave_heroTeam() {
		
		List<int> keys = new List<int>();
		keys.AddRange(_heroTeam.Keys);
		for (int i = 0; i < keys.Count; i++) {
			if (_heroTeam.ContainsKey(keys[i])) {
				GE_HeroDataFile heroData = _heroTeam[keys[i]];
				
				// The key is the fixed prefix plus an index from 0 to 8, matching the slots that
				// dataLoad_heroTeam reads and wipeHeroTeam clears.
				MGLocalStorage.setString("heroTeam_slot"+heroData.teamIndex, heroData.serialize());
			}
		}
		// Active slots are saved with the team so dataLoad_heroTeam can restore them after
		// rebuilding it.
		MGLocalStorage.setInt("activeSlot1", _activeHeroSlot1);
		MGLocalStorage.setInt("activeSlot2", _activeHeroSlot2);
		MGLocalStorage.setInt("activeSlot3", _activeHeroSlot3);
	}
	
	/// <summary>
	/// Rebuilds the team from the nine stored slots in order. Because addHeroToTeam hands out the
	/// lowest free index, heroes are packed from 0 upward: a lone hero stored in slot 3 comes back
	/// with index 0.
	/// </summary>
	public static void dataLoad_heroTeam() {
		_heroTeam.Clear();
		
		for (int i = 0; i < 9; i++) {
			
			string dataRaw = MGLocalStorage.getString("heroTeam_slot"+i);
			
			
			// Missing or empty slots are skipped, and only filled ones become heroes.
			if (dataRaw != null && dataRaw != string.Empty) {
				GE_HeroDataFile heroDataFile = new GE_HeroDataFile();
				heroDataFile.deserializeData(dataRaw);
				addHeroToTeam(heroDataFile);
			}
		}
		// The stored active slots replace whatever addHeroToTeam filled in during the loop. A
		// missing key reads as 0, not -1.
		_activeHeroSlot1 = MGLocalStorage.getInt("activeSlot1", 0);
		_activeHeroSlot2 = MGLocalStorage.getInt("activeSlot2", 0);
		_activeHeroSlot3 = MGLocalStorage.getInt("activeSlot3", 0);
		
		// Duplicates are cleared so that one hero never holds two slots, and slot 1 always keeps
		// its value. If all three keys are missing they read 0, 0, 0: slot 2 matches slot 1 and
		// becomes -1, then slot 3 matches slot 1 and also becomes -1.
		if (_activeHeroSlot2 > -1) {
			if (_activeHeroSlot2 == _activeHeroSlot1 || _activeHeroSlot2 == _activeHeroSlot3) {
				Debug.LogWarning("_activeHeroSlot2 & (1 or 3) have the samme hero index > _activeHeroSlot2: " + _activeHeroSlot2);
				// The cleared value is written back at once, so storage no longer holds the
				// duplicate.
				_activeHeroSlot2 = -1;
				MGLocalStorage.setInt("activeSlot2", _activeHeroSlot2);
			}
		}
		if (_activeHeroSlot3 > -1) {
			if (_activeHeroSlot3 == _activeHeroSlot1 || _activeHeroSlot3 == _activeHeroSlot2) {
				Debug.LogWarning("_activeHeroSlot3 & (1 or 2) have the samme hero index > _activeHeroSlot3: " + _activeHeroSlot3);
				_activeHeroSlot3 = -1;
				MGLocalStorage.setInt("activeSlot3", _activeHeroSlot3);
			}
		}
		
	}
	
	/// <summary>
	/// Revives only when the global premiumUnlock value is exactly 1, and otherwise does nothing.
	/// </summary>
	public static void TryPremiumReviveHero(GE_HeroDataFile heroData)
	{
		if(MGLocalStorage.getGlobalFloat("premiumUnlock", 0f) == 1f)
			heroData.ReviveHero();
	}
	#endregion
	
	#region Weapon methods
	
	/// <summary>
	/// Removes the entry when the asset lookup can no longer find its prefab, and ignores unknown
	/// ids. The change stays in memory until dataSave_wpnInventory runs.
	/// </summary>
	public static void purgeMissingWeapon(int inID) {
		if (_wpnInventory.ContainsKey(inID)) {
			if (!OTTTDAssets.instance.checkWeaponExists(_wpnInventory[inID].prefabName)) {
				Debug.Log("### NB: purging a weapon that had no associated prefab: " + _wpnInventory[inID].prefabName);
				_wpnInventory.Remove(inID);
			}
		}
	}
	/// <summary>
	/// Same check for armour. The removal persists only after dataSave_armourInventory.
	/// </summary>
	public static void purgeMissingArmour(int inID) {
		if (_armourInventory.ContainsKey(inID)) {
			if (!OTTTDAssets.instance.checkArmourExists(_armourInventory[inID].prefabName)) {
				Debug.Log("### NB: purging a armour that had no associated prefab: " + _armourInventory[inID].prefabName);
				_armourInventory.Remove(inID);
			}
		}
	}
	
	
	/// <summary>
	/// Builds a weapon of the given family and tier with random bonuses, without adding it to the
	/// inventory. Tiers below 1 become 1, and tiers past the end give the last entry: tier 10 for
	/// machine guns, which have eight entries, builds the eighth.
	/// </summary>
	public static GE_HeroWeapon createHeroWeapon(int tier, ENUM_weaponClass inClass) {
		
		if (tier < 1) {
			tier = 1;
		}
		
		ENUM_weaponClass wpnType = inClass;
		
		
		// random is resolved here to one of the six real families, each with equal chance.
		if (inClass == ENUM_weaponClass.random) {
			List<ENUM_weaponClass> wpnClassPool = new List<ENUM_weaponClass>();
			wpnClassPool.Add(ENUM_weaponClass.machineGun);
			wpnClassPool.Add(ENUM_weaponClass.heavy);
			wpnClassPool.Add(ENUM_weaponClass.mortar);
			wpnClassPool.Add(ENUM_weaponClass.pistol);
			wpnClassPool.Add(ENUM_weaponClass.rocketLauncher);
			wpnClassPool.Add(ENUM_weaponClass.sniper);
			wpnType = MGTools.getRandomElementFromList<ENUM_weaponClass>(wpnClassPool);
		}
		
		GE_HeroWeapon wpnData = new GE_HeroWeapon();
		
		// weaponClass stores the resolved family, never random.
		wpnData.weaponClass = wpnType;
		switch (wpnType) {
			case ENUM_weaponClass.machineGun:
				// Index tier-1 exists exactly when tier <= Count, which is what this comparison
				// checks.
				if (_wpnPurchaseSequence_machineGuns.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_machineGuns[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_machineGuns[_wpnPurchaseSequence_machineGuns.Count-1];
				}
				break;
			case ENUM_weaponClass.heavy:
				if (_wpnPurchaseSequence_heavy.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_heavy[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_heavy[_wpnPurchaseSequence_heavy.Count-1];
				}
				break;
			case ENUM_weaponClass.mortar:
				if (_wpnPurchaseSequence_mortarCannons.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_mortarCannons[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_mortarCannons[_wpnPurchaseSequence_mortarCannons.Count-1];
				}
				break;
			case ENUM_weaponClass.pistol:
				if (_wpnPurchaseSequence_pistols.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_pistols[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_pistols[_wpnPurchaseSequence_pistols.Count-1];
				}
				break;
			case ENUM_weaponClass.rocketLauncher:
				if (_wpnPurchaseSequence_rocketLaunchers.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_rocketLaunchers[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_rocketLaunchers[_wpnPurchaseSequence_rocketLaunchers.Count-1];
				}
				break;
			case ENUM_weaponClass.sniper:
				if (_wpnPurchaseSequence_sniperRifles.Count >= tier) {
					wpnData.prefabName = _wpnPurchaseSequence_sniperRifles[tier-1];
				}
				else {
					wpnData.prefabName = _wpnPurchaseSequence_sniperRifles[_wpnPurchaseSequence_sniperRifles.Count-1];
				}
				break;
			// Any other enum value logs an error and returns null.
			default:
				Debug.LogError("bad wpn class");
				return null;
		}
		
		// The bonus count is the product of five uniform values times 5, truncated, so it is
		// usually 0 and rarely more than 1. Even with every value at 0.9 the product is about
		// 0.59, times 5 gives 2.95, which truncates to 2. Five bonuses need all five values to be
		// exactly 1.
		int numBonuses = (int)(UnityEngine.Random.value*UnityEngine.Random.value*UnityEngine.Random.value*UnityEngine.Random.value*UnityEngine.Random.value*5f);
		
		for (int i = 0; i < numBonuses; i++) {
			// The key list is rebuilt on every roll, although the set of ids never changes between
			// rolls.
			List<int> bonusIDs = new List<int>();
			bonusIDs.AddRange(_weaponBonusIDs.Keys);
			// Each roll picks any id from 0 to 11 on its own, so the same bonus can be picked more
			// than once.
			wpnData.addBonusEffect(MGTools.getRandomElementFromList<int>(bonusIDs), 1);
		}
		
		return wpnData;
		
	}
	
	/// <summary>
	/// The inventory holds one entry per prefab name. A weapon whose prefab is already stored only
	/// receives the stored entry's id and is not added; otherwise it takes the next id.
	/// </summary>
	public static void addWeaponToInventory(GE_HeroWeapon wpn) {
		foreach (KeyValuePair<int, GE_HeroWeapon> weapon in _wpnInventory) {
			if (weapon.Value.prefabName == wpn.prefabName) {
				wpn.uniqueID = weapon.Key;
				return;
			}
		}
		
		wpn.uniqueID = _inventoryUniqueWeaponIDGlobal;
		_wpnInventory.Add(_inventoryUniqueWeaponIDGlobal, wpn);
		_inventoryUniqueWeaponIDGlobal += 1;
	}
	
	public static Dictionary<int, GE_HeroWeapon> getWeaponInventory() {
		return _wpnInventory;
	}
	
	/// <summary>
	/// Returns null for an unknown id, including the -1 that marks no equipped item.
	/// </summary>
	public static GE_HeroWeapon getWeaponByID(int inID) {
		if (_wpnInventory.ContainsKey(inID)) {
			return _wpnInventory[inID];
		}
		return null;
	}
	
	/// <summary>
	/// Returns the first match by prefab name in enumeration order, or null.
	/// </summary>
	public static GE_HeroWeapon getWeaponByPrefabName(string inWeaponName) {
		foreach (GE_HeroWeapon weapon in _wpnInventory.Values) {
			if (weapon.prefabName == inWeaponName) {
				return weapon;
			}
		}
		return null;
	}
	
	public static GE_HeroArmour getArmourByPrefabName(string inArmourName) {
		foreach (GE_HeroArmour armour in _armourInventory.Values)
		{
			if (armour.prefabName == inArmourName)
			{
				return armour;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Clears the stored inventory string only. The in-memory inventory stays as it is.
	/// </summary>
	public static void wipeWpnInventory() {
		MGLocalStorage.setString("wpnInventory", string.Empty);
	}
	
	/// <summary>
	/// Items are serialized in enumeration order and joined with ^. The loader splits on ^, so a ^
	/// inside an item's serialized data would break it into two items.
	/// </summary>
	public static void dataSave_wpnInventory() {
		string dataAsString = string.Empty;
		int num = 0;
		foreach (KeyValuePair<int, GE_HeroWeapon> wpn in _wpnInventory) {
			// A ^ goes before every item except the first, so three items give a^b^c.
			if (num > 0) {
				dataAsString += "^";
			}
			dataAsString += wpn.Value.serialize();
			num++;
		}
		MGLocalStorage.setString("wpnInventory", dataAsString);
	}
	
	/// <summary>
	/// Rebuilds the inventory from the stored string and sets the next id to one past the largest
	/// id read. An empty string leaves the inventory empty and the next id at 0.
	/// </summary>
	public static void dataLoad_wpnInventory() {
		_wpnInventory.Clear();
		int largestID = -1;
		
		
		string rawItemData = MGLocalStorage.getString("wpnInventory");
		// Only a non-empty string is split, since splitting an empty string yields one empty item.
		if (rawItemData != string.Empty) {
			string[] encodedItems = rawItemData.Split('^');
			
			for (int i = 0; i < encodedItems.Length; i++) {
				GE_HeroWeapon wdata = new GE_HeroWeapon();
				wdata.deserializeData(encodedItems[i]);
				// Ids come from the saved data and are not renumbered. Only the largest is
				// tracked.
				if (wdata.uniqueID > largestID) {
					largestID = wdata.uniqueID;
				}
				// A repeated id is logged, and the later item is dropped.
				if (!_wpnInventory.ContainsKey(wdata.uniqueID)) {
					_wpnInventory.Add(wdata.uniqueID, wdata);
				}
				else {
					Debug.LogError("already have an inventory item with key: " + wdata.uniqueID 
									+ " (wdata.uniqueID"+wdata.prefabName + ") >>> (" + _wpnInventory[wdata.uniqueID].prefabName + ")");
				}
			}
			
		}
		
		// With ids 0, 2 and 5 loaded, the next new weapon gets 6. Gaps are not reused.
		_inventoryUniqueWeaponIDGlobal = largestID+1;
	}
	
	#endregion
	
	#region Armour Methods
	
	/// <summary>
	/// Same tier rules as createHeroWeapon: a tier below 1 becomes 1, and a tier past the end gives
	/// the seventh entry. No bonuses are rolled, and the armour is not stored.
	/// </summary>
	public static GE_HeroArmour createHeroArmour(int tier, ENUM_armourClass inClass) {
		
		
		if (tier < 1) {
			tier = 1;
		}
		
		GE_HeroArmour armrData = new GE_HeroArmour();
		
		armrData.armourClass = inClass;
		switch (inClass) {
			case ENUM_armourClass.assault:
				// Index tier-1 exists exactly when tier <= Count.
				if (_armourPurchaseSequence_assault.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_assault[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_assault[_armourPurchaseSequence_assault.Count-1];
				}
				break;
			case ENUM_armourClass.bombardier:
				if (_armourPurchaseSequence_bombardier.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_bombardier[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_bombardier[_armourPurchaseSequence_bombardier.Count-1];
				}
				break;
			case ENUM_armourClass.engineer:
				if (_armourPurchaseSequence_engineer.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_engineer[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_engineer[_armourPurchaseSequence_engineer.Count-1];
				}
				break;
			case ENUM_armourClass.rocketeer:
				if (_armourPurchaseSequence_rocketeer.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_rocketeer[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_rocketeer[_armourPurchaseSequence_rocketeer.Count-1];
				}
				break;
			case ENUM_armourClass.recon:
				if (_armourPurchaseSequence_recon.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_recon[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_recon[_armourPurchaseSequence_recon.Count-1];
				}
				break;
			case ENUM_armourClass.saboteur:
				if (_armourPurchaseSequence_saboteur.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_saboteur[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_saboteur[_armourPurchaseSequence_saboteur.Count-1];
				}
				break;
			case ENUM_armourClass.scientist:
				if (_armourPurchaseSequence_scientist.Count >= tier) {
					armrData.prefabName = _armourPurchaseSequence_scientist[tier-1];
				}
				else {
					armrData.prefabName = _armourPurchaseSequence_scientist[_armourPurchaseSequence_scientist.Count-1];
				}
				break;
				
			default:
				Debug.LogError("bad armour class");
				return null;
		}
		
		return armrData;
		
	}
	
	/// <summary>
	/// Clears the stored armour string only. The in-memory inventory is untouched.
	/// </summary>
	public static void wipeArmourToInventory() {
		MGLocalStorage.setString("armourInventory", string.Empty);
	}
	
	/// <summary>
	/// One entry per prefab name, as for weapons. It also refuses, with an error log, to write over
	/// an id already present, and in that case the armour's uniqueID is left unchanged.
	/// </summary>
	public static void addArmourToInventory(GE_HeroArmour armour) {
		foreach (KeyValuePair<int, GE_HeroArmour> armr in _armourInventory) {
			if (armr.Value.prefabName == armour.prefabName) {
				armour.uniqueID = armr.Key;
				return;
			}
		}
		if (_armourInventory.ContainsKey(_inventoryUniqueArmourIDGlobal)) {
			Debug.LogError("armour inventory already contains key: " + _inventoryUniqueArmourIDGlobal);
			return;
		}
		armour.uniqueID = _inventoryUniqueArmourIDGlobal;
		_armourInventory.Add(_inventoryUniqueArmourIDGlobal, armour);
		_inventoryUniqueArmourIDGlobal += 1;
	}
	
	public static Dictionary<int, GE_HeroArmour> getArmourInventory() {
		return _armourInventory;
	}
	
	
	
	public static GE_HeroArmour getArmourByID(int inID) {
		if (_armourInventory.ContainsKey(inID)) {
			return _armourInventory[inID];
		}
		return null;
	}
	
	/// <summary>
	/// Same ^-joined format as the weapon inventory, stored under the armourInventory key.
	/// </summary>
	public static void dataSave_armourInventory() {
		string dataAsString = string.Empty;
		int num = 0;
		foreach (KeyValuePair<int, GE_HeroArmour> armr in _armourInventory) {
			if (num > 0) {
				dataAsString += "^";
			}
			dataAsString += armr.Value.serialize();
			num++;
		}
		MGLocalStorage.setString("armourInventory", dataAsString);
	}
	
	public static void dataLoad_armourInventory() {
		// RemoveEmptyEntries makes an empty stored string yield no items, so the next id becomes
		// 0. The loop below does not check for repeated ids, so Dictionary.Add throws on one.
		string[] encodedItems = MGLocalStorage.getString("armourInventory").Split('^', StringSplitOptions.RemoveEmptyEntries);
		_armourInventory.Clear();
		int largestID = -1;
		for (int i = 0; i < encodedItems.Length; i++) {
			GE_HeroArmour armrData = new GE_HeroArmour();
			armrData.deserializeData(encodedItems[i]);
			if (armrData.uniqueID > largestID) {
				largestID = armrData.uniqueID;
			}
			_armourInventory.Add(armrData.uniqueID, armrData);
		}
		// An empty list leaves largestID at -1, so the next id is 0.
		_inventoryUniqueArmourIDGlobal = largestID+1;
	}
	
	#endregion
	
	#region Tech Level
	/// <summary>
	/// Writes 0 to storage but leaves the cached _techLevel as it is until
	/// loadCoreValuesOnCurrentSlot reads it again.
	/// </summary>
	public static void resetTechLevel() {
		MGLocalStorage.setInt("techLevel", 0);
	}
	
	/// <summary>
	/// Only raises the level unless overrideVal is set: at 5, setting 3 does nothing and setting 8
	/// stores 8.
	/// </summary>
	public static void setTechLevel(int inTechLevel, bool overrideVal = false) {
		if (inTechLevel > _techLevel || overrideVal) {
			MGLocalStorage.setInt("techLevel", inTechLevel);
			_techLevel = inTechLevel;
		}
	}
	public static int getTechLevel() {
		return _techLevel;
	}
	
	public static int getHeroSlotsUnlocked() {
		return _heroSlotsUnlocked;
	}
	
	#endregion
	
	#region Campaign Level Records
	/// <summary>
	/// The level's prefab name is itself the storage key. A rating is kept only when it beats the
	/// stored one, with a missing record counting as 0, unless inOverrideIfLower forces the write.
	/// </summary>
	public static void setCampaignLevelRecord(string inLevel, int inRating, bool inOverrideIfLower = false) {
		if (MGLocalStorage.getInt(inLevel, 0) < inRating || inOverrideIfLower) {
			MGLocalStorage.setInt(inLevel, inRating);
		}
	}
	
	public static int getCampaignLevelRecord(string inLevel) {
		return MGLocalStorage.getInt(inLevel, 0);
	}
	
	#endregion
	
	#region Endless Level Records
	/// <summary>
	/// Endless records follow the same rule under keys prefixed E_, E_highscore_ and E_bestwave_.
	/// They therefore never overwrite the campaign record of a level with the same name, such as
	/// surrounded.
	/// </summary>
	public static void setEndlessLevelRecord(string inLevel, int inRating, bool inOverrideIfLower = false) {
		if (MGLocalStorage.getInt("E_" + inLevel, 0) < inRating || inOverrideIfLower) {
			MGLocalStorage.setInt("E_" + inLevel, inRating);
		}
	}
	
	public static int getEndlessLevelRecord(string inLevel) {
		return MGLocalStorage.getInt("E_" + inLevel, 0);
	}
	
	public static void setEndlessLevelHighscore(string inLevel, int inHighscore, bool inOverrideIfLower = false) {
		if (MGLocalStorage.getInt("E_highscore_" + inLevel, 0) < inHighscore || inOverrideIfLower) {
			MGLocalStorage.setInt("E_highscore_" + inLevel, inHighscore);
		}
	}
	
	public static int getEndlessLevelHighscore(string inLevel) {
		return MGLocalStorage.getInt("E_highscore_" + inLevel, 0);
	}
	
	public static void setEndlessLevelBestWave(string inLevel, int inBestWave, bool inOverrideIfLower = false) {
		if (MGLocalStorage.getInt("E_bestwave_" + inLevel, 0) < inBestWave || inOverrideIfLower) {
			MGLocalStorage.setInt("E_bestwave_" + inLevel, inBestWave);
		}
	}
	
	public static int getEndlessLevelBestWave(string inLevel) {
		return MGLocalStorage.getInt("E_bestwave_" + inLevel, 0);
	}
	
	#endregion
	
	#region Notifications
	
	/// <summary>
	/// Flags are stored as 1 or 0, and the getters treat anything but exactly 1, including a
	/// missing key, as false.
	/// </summary>
	public static void setWeaponNotified(string inWeaponName, bool notified)
	{
		MGLocalStorage.setInt("weapon_notification_" + inWeaponName, notified ? 1 : 0);
	}
	
	public static void setArmourNotified(string inArmourName, bool notified)
	{
		MGLocalStorage.setInt("armour_notification_" + inArmourName, notified ? 1 : 0);
	}
	
	public static bool getWeaponNotified(string inWeaponName)
	{
		return MGLocalStorage.getInt("weapon_notification_" + inWeaponName, 0) == 1;
	}
	
	public static bool getArmourNotified(string inArmourName)
	{
		return MGLocalStorage.getInt("armour_notification_" + inArmourName, 0) == 1;
	}

	/// <summary>
	/// Casts the values 0 to 6 to the class enum and clears the flag of every weapon except the
	/// first in each list. A list shared by two classes is walked once for each of them.
	/// </summary>
	public static void resetWeaponsNotified()
	{
		for (int heroClass = 0; heroClass < 7; heroClass++)
		{
			List<string> weaponList = GetWeaponList((GE_HeroDataFile.ENUM_HeroClass) heroClass);
			
			for (int i = 1; i < weaponList.Count; i++)
			{
				// The flag is keyed by the prefab component's weaponName, not by the prefab name,
				// so getWeaponNotified has to be called with that name to see the reset.
				GE_BaseWeapon prefab = OTTTDAssets.instance.getHeroWeaponByName(weaponList[i]).GetComponent<GE_BaseWeapon>();
				setWeaponNotified(prefab.weaponName, false);
			}
		}
	}
	
	/// <summary>
	/// Same walk over the armour lists, keyed by each prefab's armourName and again skipping the
	/// first entry.
	/// </summary>
	public static void resetArmoursNotified()
	{
		for (int heroClass = 0; heroClass < 7; heroClass++)
		{
			List<string> armourList = GetArmourList((GE_HeroDataFile.ENUM_HeroClass) heroClass);
			
			for (int i = 1; i < armourList.Count; i++)
			{
				GE_BaseArmour prefab = OTTTDAssets.instance.getHeroArmourByName(armourList[i]).GetComponent<GE_BaseArmour>();
				setArmourNotified(prefab.armourName, false);
			}
		}
	}

	/// <summary>
	/// Keyed by the class as an integer. resetSkillsNotified clears the values 0 to 6.
	/// </summary>
	public static void setSkillNotified(int inHeroClass, bool notified)
	{
		MGLocalStorage.setInt("skill_notification_" + inHeroClass, notified ? 1 : 0);
	}

	public static bool getSkillNotified(int inHeroClass)
	{
		return MGLocalStorage.getInt("skill_notification_" + inHeroClass, 0) == 1;
	}
	
	public static void resetSkillsNotified()
	{
		for(int i = 0; i < 7; i++)
		{
			setSkillNotified(i, false);
		}
	}
	
	#endregion
	
	
	#region game cheat methods
	/// <summary>
	/// Free revives used, kept with the slot accessors. Missing counts as 0.
	/// </summary>
	public static int getFreeRevivesUsed()
	{
		return MGLocalStorage.getInt("free_revives", 0);
	}
	
	public static void setFreeRevivesUsed(int inValue)
	{
		// Stores the value as given. resetFreeRevivesUsed is the same write with 0.
		MGLocalStorage.setInt("free_revives", inValue);
	}
	
	public static void resetFreeRevivesUsed()
	{
		MGLocalStorage.setInt("free_revives", 0);
	}
	
	#endregion
	
	#region theme swapping
	
	/// <summary>
	/// Only the steamCrust and horror themes have a planet prefab. Any other theme returns null.
	/// </summary>
	public static Transform GetPlanetPrefab(GE_GameMap.GROUND_TEXTURE inTheme)
	{
		switch (inTheme)
		{
			case(GE_GameMap.GROUND_TEXTURE.steamCrust):
				return OTTTDAssets.instance.planetPrefabSteamcrust;
			
			case(GE_GameMap.GROUND_TEXTURE.horror):
				return OTTTDAssets.instance.planetPrefabHorror;
		}
		
		return null;
	}
	
	#endregion
	
	#region Achievement Methods
	
	/// <summary>
	/// The achievement, review and settings methods use MGLocalStorage's global accessors, unlike
	/// the slot data above.
	/// </summary>
	public static void setDaysPlayed(string ID, int value)
	{
		MGLocalStorage.setGlobalInt("days_played_" + ID, value);
	}
	
	public static int getDaysPlayed(string ID)
	{
		// -1 is the default, so it stands for an ID with nothing stored.
		return MGLocalStorage.getGlobalInt("days_played_" + ID, -1);
	}
	
	public static void setAchievementData(string achievementID, int inValue)
	{
		MGLocalStorage.setGlobalInt("Achievements_" + achievementID, inValue);
	}
	
	public static int getAchievementData(string achievementID)
	{
		// Returns 0 when nothing is stored.
		return MGLocalStorage.getGlobalInt("Achievements_" + achievementID, 0);
	}
	
	public static void setAskedToReview(bool inValue)
	{
		// Stored as 1 or 0, and only exactly 1 reads back as true.
		MGLocalStorage.setGlobalInt("Reviewed", inValue ? 1 : 0);
	}
	
	public static bool getAskedToReview()
	{
		return MGLocalStorage.getGlobalInt("Reviewed", 0) == 1;
	}
	
	#endregion
	
	#region Graphic Settings
	
	public static void setGibAmount(int inAmount)
	{
		MGLocalStorage.setGlobalInt("gibs_amount", inAmount);
	}
	
	/// <summary>
	/// Defaults to 3 when nothing is stored.
	/// </summary>
	public static int getGibAmount()
	{
		return MGLocalStorage.getGlobalInt("gibs_amount", 3);
	}
	
	#endregion

	#region Encyclopaedia
	
	/// <summary>
	/// Keyed by the enemy's UnitName, so enemies that share a name share one flag.
	/// </summary>
	public static void setEnemyDiscovered(GE_BaseEnemy enemy)
	{
		MGLocalStorage.setGlobalInt("enemy_found_" + enemy.UnitName, 1);
	}
	
	public static bool getEnemyDiscovered(GE_BaseEnemy enemy)
	{
		return MGLocalStorage.getGlobalInt("enemy_found_" + enemy.UnitName, 0) == 1;
	}
	#endregion
	
	
	
	#region party bulletin string generation
	
	/// <summary>
	/// Random.Range with int bounds excludes the maximum, so each seed falls between 1 and 1336.
	/// </summary>
	public static void GenerateNewBulletinSeeds() {
		bulletinLossesSeed = UnityEngine.Random.Range(1, 1337);
		bulletinExtraSeed = UnityEngine.Random.Range(1, 1337);
		bulletinPropagandaSeed = UnityEngine.Random.Range(1, 1337);
	}
	
	/// <summary>
	/// A loss in endless mode shows the endless level's text, and a campaign loss shows the seeded
	/// loss text. A win shows the victory text of the furthest completed campaign level, or a
	/// generic line when none is completed.
	/// </summary>
	public static string getBulletinCopy() {
		if (lastLevelLost) {
			if (lastLevelEndless) {
				// The index is GE_Main's current level number, so it has to still point at the
				// endless level that was lost.
				return _endlessLevels[GE_Main.instance.getLevelNum()].bulletinMessage;
			}
			return GetRandomBulletinLoss();
		}
		// A win reports the furthest completed level, which need not be the level just played if
		// an earlier one was replayed.
		int lastLevel = GetLastLevelCompleted();
		if (lastLevel == -1) {
			return "The trans-dimensional pre-emptive defense war efforts continue as we defend ourselves deeper into enemy territory!";
		}
		return _campaignLevels[lastLevel].bulletinMessage;
	}
	
	/// <summary>
	/// Shifts the level index by cheatIncrement and wraps it with modulo. With 25 campaign levels,
	/// a last completed index of 23 and an increment of 3 give 26 % 25 = 1, the second level's
	/// text. The generic line appears only when the sum is exactly -1.
	/// </summary>
	public static string getDebugBulletinCopy(int cheatIncrement) {
		int levelIndex = GetLastLevelCompleted() + cheatIncrement;
		if (lastLevelLost) {
			if (lastLevelEndless) {
				// Wraps over the five endless levels.
				return _endlessLevels[levelIndex % _endlessLevels.Count].bulletinMessage;
			}
			return GetRandomBulletinLoss();
		}
		if (levelIndex == -1) {
			return "The trans-dimensional pre-emptive defense war efforts continue as we defend ourselves deeper into enemy territory!";
		}
		return _campaignLevels[levelIndex % _campaignLevels.Count].bulletinMessage;
	}
	
	/// <summary>
	/// With ten loss texts, a seed of 1336 selects index 6 until GenerateNewBulletinSeeds runs
	/// again.
	/// </summary>
	public static string GetRandomBulletinLoss() {
		return _bulletinLosses[bulletinLossesSeed % _bulletinLosses.Count];
	}
	
	/// <summary>
	/// Seeded like the loss text, so the extra and propaganda lines change only when the seeds are
	/// regenerated.
	/// </summary>
	public static string GetRandomBulletinExtra() {
		return _bulletinExtra[bulletinExtraSeed % _bulletinExtra.Count];
	}
	
	public static string GetRandomBulletinPropaganda() {
		return _bulletinPropaganda[bulletinPropagandaSeed % _bulletinPropaganda.Count];
	}
	
	/// <summary>
	/// Draws a fresh Random.Range on each call with the maximum excluded, so every entry can come
	/// up and consecutive calls may differ.
	/// </summary>
	public static string GetRandomHeroDiedMessage() {
		return _heroDieMesage[UnityEngine.Random.Range(0, _heroDieMesage.Count)];
	}
	
	/// <summary>
	/// Reuses the propaganda seed, so the revive text changes only when the seeds are regenerated,
	/// together with the propaganda line.
	/// </summary>
	public static string GetRandomFreeReviveMessage() {
		return _freeReviveMessage[bulletinPropagandaSeed % _freeReviveMessage.Count];
	}
	
	#endregion
	
	
}
