// Stand-in for the Google Play Games plugin (a sign-in service, not rebuilt): sign-in always
// succeeds; each call is logged and kept here for the tests.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Prime31
{
	public enum GPGSnapshotConflictPolicy
	{
		LastKnownGood
	}

	public class GPGManager
	{
		public static Action<string> authenticationSucceededEvent;
		public static Action<string> authenticationFailedEvent;
	}

	public class PlayGameServices
	{
		public static bool signedIn;
		public static List<string> unlocked = new(), shown = new();
		public static Dictionary<string, (byte[] data, string description)> snapshots = new();

		public static bool isSignedIn()
		{
			return signedIn;
		}

		/// <summary>
		/// Raises the success event before returning, unlike the plugin, which reports the sign-in
		/// result later.
		/// </summary>
		public static void authenticate()
		{
			signedIn = true;
			Debug.Log("signed in");
			GPGManager.authenticationSucceededEvent?.Invoke("");
		}

		public static void unlockAchievement(string id, bool notify)
		{
			unlocked.Add(id);
			Debug.Log("unlocked " + id);
		}

		public static void showAchievements()
		{
			show("achievements");
		}

		public static void showLeaderboard(string id)
		{
			show("leaderboard " + id);
		}

		/// <summary>
		/// Ignores max, addButton and delete, unlike the plugin's list screen.
		/// </summary>
		public static void showSnapshotList(int max, string title, bool addButton, bool delete)
		{
			show("list " + title);
		}

		public static void loadSnapshot(string name)
		{
			show(name + ": " + (snapshots.ContainsKey(name) ? Encoding.UTF8.GetString(snapshots[name].data) : "none"));
		}

		public static void saveSnapshot(string name, bool create, byte[] data, string description, GPGSnapshotConflictPolicy policy)
		{
			snapshots[name] = (data, description);
			Debug.Log("saved " + name + ": " + description);
		}

		private static void show(string what)
		{
			shown.Add(what);
			Debug.Log("showed " + what);
		}
	}
}
