// The host's part: puts the game's start object in a scene, as Unity would, and lets it run.
using System;
using UnityEngine;

GameObject main = new GameObject("GE_Main");
main.AddComponent<OTTTDAssets>();
main.AddComponent<GE_Main>();

Console.WriteLine("OTTTD started: " + GE_GameData.getCampaignLevels().Count + " campaign levels, "
	+ GE_GameData.getEndlessLevels().Count + " endless levels");
