// Stand-in for the Unity engine's Social API and Game Center (UnityEngine.Social, UnityEngine.SocialPlatforms): a sign-in service with no account; see README.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>No account here: authentication answers false and the calls that need it do nothing.</summary>
	public static class Social
	{
		static readonly ILocalUser user = new LocalUser();
		public static ILocalUser localUser { get { return user; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
		public static void LoadScores(string leaderboardID, Action<IScore[]> callback) { if (callback != null) callback(new IScore[0]); }
		public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) { if (callback != null) callback(new IUserProfile[0]); }

		sealed class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
			public void LoadFriends(Action<bool> callback) { if (callback != null) callback(false); }
			public bool authenticated { get { return false; } }
			public IUserProfile[] friends { get { return new IUserProfile[0]; } }
			public string userName { get { return ""; } }
			public string id { get { return ""; } }
			public Texture2D image { get { return null; } }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
		bool authenticated { get; }
		IUserProfile[] friends { get; }
	}

	public interface IScore
	{
		DateTime date { get; }
		string userID { get; }
		long value { get; }
	}

	public interface IAchievement
	{
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		/// <summary>
		/// Does nothing here; on iOS, Unity's Game Center platform sets whether the system banner
		/// shows when an achievement completes.
		/// </summary>
		public static void ShowDefaultAchievementCompletionBanner(bool value) { }
	}
}
