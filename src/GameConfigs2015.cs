// What the player asked to see while signed out, shown once sign-in succeeds.
public class GameConfigs2015
{
	public static bool ShowAchievementsOnSignIn;
	public static bool ShowLeaderBoardsOnSignIn;
	public static bool ShowSavedGamessOnSignIn;
}
