// Stand-in for Google's Play Games plug-in: no game service. Activate makes it Social.Active;
// sign-in answers success; score, progress and increment reports are kept and answer success; the
// leaderboard and achievement screens are only counted.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public Dictionary<string, long> scores = new Dictionary<string, long>();
		public Dictionary<string, double> progress = new Dictionary<string, double>();
		public Dictionary<string, int> steps = new Dictionary<string, int>();
		public int iLeaderboardUI, iAchievementsUI;

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public bool authenticated { get; private set; }
		public ILocalUser localUser => this;
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
		public void SignOut() { authenticated = false; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			callback(true);
		}

		public void ReportProgress(string achievementID, double value, Action<bool> callback)
		{
			progress[achievementID] = value;
			callback(true);
		}

		public void IncrementAchievement(string achievementID, int count, Action<bool> callback)
		{
			steps[achievementID] = (steps.TryGetValue(achievementID, out int s) ? s : 0) + count;
			callback(true);
		}

		public void ShowAchievementsUI() { iAchievementsUI++; }
		public void ShowLeaderboardUI() { iLeaderboardUI++; }
	}
}

namespace GooglePlayGames.BasicApi
{
	// The game imports this namespace; nothing of it is called.
	public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }
}
