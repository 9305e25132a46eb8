/*
 * Connects the game to Google Play Games Services through the Prime31 plugin: it restores a saved
 * collected-object array, tracks sign-in, unlocks level achievements and opens the achievements,
 * leaderboard and saved-game screens. Each show method first checks sign-in; if the player is not
 * signed in, it sets a GameConfigs2015 flag and starts authentication. The success callback then
 * reopens whichever screens were flagged. Saved games pack three PlayerPrefs integers into one
 * snapshot.
 */
using UnityEngine;
using System;
using Prime31;

public class GSConfig : MonoBehaviour
{
	private static  GSConfig instance;

	//GPG
	public static string LeaderBoardID = "LEADERBOARD_ID_PLACEHOLDER";


	public static string ACH_1 = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public static string ACH_2 = "ACHIEVEMENT_2_ID_PLACEHOLDER";
	public static string ACH_3 = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public static string ACH_4 = "ACHIEVEMENT_4_ID_PLACEHOLDER";
	public static string ACH_5 = "ACHIEVEMENT_5_ID_PLACEHOLDER";

	public static string[] Ach_all = new string[] {};

	/// <summary>
	/// Set by the authentication callbacks; the show methods ask the plugin for sign-in state
	/// directly instead of reading this flag.
	/// </summary>
	public static bool isSignG = false;
	/// <summary>
	/// Starts as 18 zeros. Start replaces it with the stored array when one exists, or stores these
	/// zeros so later launches find data.
	/// </summary>
	public static int[] objCollectList = new int[18]; // array of collected objects number
	public  static int[]  UnlockAchievementLevel  = new int[]  {5,10,20,40,50,75,90,101,125,150};
	public  static int[]  UnlockAchievementPowerups  = new int[] {50,75,50,5,75 };
	public  static int[]  UnlockAchievementUseBoosters = new int[] { 1,3,4,1,4 };



	void Awake(){
		instance = this;
	}
    // Use this for initialization
    void Start()
		{
			Debug.Log("------- GSCOnfig start::"+objCollectList.Length);
	
			print("------- GSCOnfig start 11::"+objCollectList.Length);

			// A stored array of length 0, which includes a key never written, counts as no data.
			if (PlayerPrefsX.GetIntArray ("objCollectedCount").Length > 0) {  //Length

				Debug.Log ("--GSConfig already have data"); 
				objCollectList = PlayerPrefsX.GetIntArray ("objCollectedCount");
			} else {
				Debug.Log ("--GSConfig don't have data");
				PlayerPrefsX.SetIntArray ("objCollectedCount", objCollectList);
			}

			print("------- GSCOnfig start 22::"+objCollectList.Length);

	}

    // Update is called once per frame
    void Update()
		{

		}

    void OnEnable()
    {
		// Paired with the removals in OnDisable so the static plugin events stop calling a
		// disabled or destroyed component.
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += HandleAuthenticationFailedEvent;
    }

    void OnDisable()
    {
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= HandleAuthenticationFailedEvent;
    }

	#region Google play Callbacks



	private void authenticationSucceededEvent( string param )
	{
		isSignG = true;
		// These flags are set only when a show method had to authenticate first. Once signed in,
		// each method clears its flag, so a requested screen opens once after sign-in.
		if (GameConfigs2015.ShowAchievementsOnSignIn) ShowAchievements ();
		if (GameConfigs2015.ShowLeaderBoardsOnSignIn) ShowLeaderBoard ();
		if (GameConfigs2015.ShowSavedGamessOnSignIn) ShowSavedGames ();
	}

	void HandleAuthenticationFailedEvent( string param )
	{
		Debug.Log("Sign in failed GPG");
		isSignG = false;
	}




	#region Achievemnt task
	public static void CheckAchievments()
	{
		// For All games

		if (gameConfigs.ForMobile) {
			#region Level
			// Each check runs independently and compares exactly with 1. Every call resends the
			// unlock for every level key that is set, not just newly reached ones.
			if (PlayerPrefs.GetInt ("levelsUnlocked1") == 1) {
				PlayGameServices.unlockAchievement (ACH_1, true);
			}
			if (PlayerPrefs.GetInt ("levelsUnlocked4") == 1) {
				PlayGameServices.unlockAchievement (ACH_2, true);
			}
			if (PlayerPrefs.GetInt ("levelsUnlocked8") == 1) {
				PlayGameServices.unlockAchievement (ACH_3, true);
			}
			if (PlayerPrefs.GetInt ("levelsUnlocked12") == 1) {
				PlayGameServices.unlockAchievement (ACH_4, true);
			}
			if (PlayerPrefs.GetInt ("levelsUnlocked18") == 1) {
				PlayGameServices.unlockAchievement (ACH_5, true);
			}

			#endregion
		}
	}
	#endregion

	public static void ShowAchievements(){

		if (PlayGameServices.isSignedIn ()) {
			GameConfigs2015.ShowAchievementsOnSignIn = false;
			PlayGameServices.showAchievements ();
		}
		else{
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			PlayGameServices.authenticate();
		}
	}


	public static void ShowLeaderBoard(){
		if (PlayGameServices.isSignedIn ()) {
			GameConfigs2015.ShowLeaderBoardsOnSignIn = false;
			PlayGameServices.showLeaderboard (LeaderBoardID);
		} else {
			GameConfigs2015.ShowLeaderBoardsOnSignIn = true;
			PlayGameServices.authenticate ();
		}
	}

	public static  void checkResqueAndBlockersAchievements()
	{
	}
	#endregion

	#region SaveGameGPG

	public static void ShowSavedGames(){
		
		if (PlayGameServices.isSignedIn ()) {
			GameConfigs2015.ShowSavedGamessOnSignIn = false;
			PlayGameServices.showSnapshotList (5, "Saved Game Progress..",false,false);
			// Uses the same snapshot name that SaveMyDataSavedGames writes to.
			PlayGameServices.loadSnapshot ("trainsimSavedKey");

		} else {
			GameConfigs2015.ShowSavedGamessOnSignIn = true;
			PlayGameServices.authenticate ();
		}
	}
	public static void SaveMyDataSavedGames(){
		// Builds the snapshot payload as "bestDistance_totalCoins_totalGems", e.g. 1200_350_7. A
		// missing key is saved as 0.
		string payload = ""+PlayerPrefs.GetInt("bestDistance",0)+"_"+PlayerPrefs.GetInt("totalCoins",0)+"_"+PlayerPrefs.GetInt("totalGems",0);
		
		byte[] data = System.Text.Encoding.UTF8.GetBytes(payload);
		// The snapshot description repeats the three payload values in readable form, e.g. "1200
		// Best Distance, 350 Coins, 7 Total Gems". Conflicts are resolved with the LastKnownGood
		// policy.
		PlayGameServices.saveSnapshot ("trainsimSavedKey",true,data,""+PlayerPrefs.GetInt("bestDistance",0)+" Best Distance, "+PlayerPrefs.GetInt("totalCoins",0)+" Coins, "+PlayerPrefs.GetInt("totalGems",0)+" Total Gems",GPGSnapshotConflictPolicy.LastKnownGood);

	}
	#endregion

}
