// Unity's part: PlayerPrefs from key=value arguments, the engine's messages, the menus' calls.
using UnityEngine;

foreach (string arg in args)
{
	string[] pair = arg.Split('=');
	PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

GSConfig config = new GSConfig();
config.SendMessage("Awake");
config.SendMessage("OnEnable");
config.SendMessage("Start");
GSConfig.ShowAchievements();
GSConfig.CheckAchievments();
GSConfig.ShowLeaderBoard();
GSConfig.SaveMyDataSavedGames();
GSConfig.ShowSavedGames();
config.SendMessage("OnDisable");
