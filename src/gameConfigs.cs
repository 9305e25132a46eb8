public class gameConfigs
{
	// This is the mobile build, the one that uses Google Play Games.
	public static bool ForMobile = true;
}
