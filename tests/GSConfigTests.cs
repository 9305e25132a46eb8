/*
 * Xunit tests drive GSConfig through the stub engine and plugin, then check what reached
 * PlayGameServices and PlayerPrefs. The constructor resets the shared statics, and Started sends
 * Awake, OnEnable and Start in engine order, after which the sign-in handlers exist.
 */
using System.Text;
using Prime31;
using UnityEngine;
using Xunit;

// One class: the tests share static state, so they must not run in parallel.
public class GSConfigTests
{
	public GSConfigTests()
	{
		PlayerPrefs.DeleteAll();
		GSConfig.isSignG = false;
		gameConfigs.ForMobile = true;
		GameConfigs2015.ShowAchievementsOnSignIn = GameConfigs2015.ShowLeaderBoardsOnSignIn = GameConfigs2015.ShowSavedGamessOnSignIn = false;
		// Otherwise handlers left by an earlier test's GSConfig would still fire here.
		GPGManager.authenticationSucceededEvent = GPGManager.authenticationFailedEvent = null;
		PlayGameServices.signedIn = false;
		PlayGameServices.unlocked.Clear();
		PlayGameServices.shown.Clear();
		PlayGameServices.snapshots.Clear();
	}

	private static GSConfig Started()
	{
		GSConfig config = new GSConfig();
		config.SendMessage("Awake");
		config.SendMessage("OnEnable");
		config.SendMessage("Start");
		return config;
	}

	[Fact]
	public void StartStoresZerosElseLoadsTheStoredArray()
	{
		Started();
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));
		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 3, 0, 7 });
		Started();
		Assert.Equal(new[] { 3, 0, 7 }, GSConfig.objCollectList);
	}

	[Fact]
	public void CheckAchievmentsUnlocksFlaggedLevelsOnMobile()
	{
		foreach (int level in new[] { 1, 2, 4, 12, 18 })
			PlayerPrefs.SetInt("levelsUnlocked" + level, 1);
		// Level 8 holds 2, not 1; of the five levels set to 1, the test expects exactly these four
		// achievements, in this order.
		PlayerPrefs.SetInt("levelsUnlocked8", 2);
		GSConfig.CheckAchievments();
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_4, GSConfig.ACH_5 }, PlayGameServices.unlocked);
		// Off mobile nothing more may unlock, so the count stays at four.
		gameConfigs.ForMobile = false;
		GSConfig.CheckAchievments();
		Assert.Equal(4, PlayGameServices.unlocked.Count);
	}

	[Fact]
	public void SaveMyDataSavedGamesSavesMissingKeyAsZero()
	{
		PlayerPrefs.SetInt("bestDistance", 1200);
		PlayerPrefs.SetInt("totalCoins", 350);
		// No third key is stored, so that slot reads 0 in both the underscore-joined data and the
		// description.
		GSConfig.SaveMyDataSavedGames();
		var (data, description) = PlayGameServices.snapshots["trainsimSavedKey"];
		Assert.Equal("1200_350_0", Encoding.UTF8.GetString(data));
		Assert.Equal("1200 Best Distance, 350 Coins, 0 Total Gems", description);
	}

	[Fact]
	public void RequestsWaitThroughAFailedSignInAndShowOnSuccess()
	{
		Started();
		GSConfig.isSignG = GameConfigs2015.ShowAchievementsOnSignIn = GameConfigs2015.ShowSavedGamessOnSignIn = true;
		// The failure must clear isSignG yet keep the pending requests.
		GPGManager.authenticationFailedEvent("failed");
		Assert.False(GSConfig.isSignG);
		// Not signed in, so this authenticates; the held achievements show before the leaderboard,
		// then the list and a load of the empty slot.
		GSConfig.ShowLeaderBoard();
		Assert.True(GSConfig.isSignG);
		Assert.Equal(new[] { "achievements", "leaderboard " + GSConfig.LeaderBoardID, "list Saved Game Progress..", "trainsimSavedKey: none" }, PlayGameServices.shown);
		Assert.False(GameConfigs2015.ShowAchievementsOnSignIn || GameConfigs2015.ShowLeaderBoardsOnSignIn || GameConfigs2015.ShowSavedGamessOnSignIn);
	}

	[Fact]
	public void OnDisableStopsSignInResults()
	{
		// With the handlers removed, a later sign-in must leave isSignG false.
		Started().SendMessage("OnDisable");
		Assert.Null(GPGManager.authenticationFailedEvent);
		PlayGameServices.authenticate();
		Assert.False(GSConfig.isSignG);
	}
}
