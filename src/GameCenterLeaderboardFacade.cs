/*
 * Wraps Unity's Social API behind ILeaderboardFacade through a lazily created singleton. Each
 * supported call returns a RequestResponse at once, and the API's callback finishes it later. On
 * success the callback passes a null error; on failure it passes an error text and a null result.
 * Login must succeed before SubmitScore, GetFriends, GetProfilePicture or GetScores, and
 * SubmitScore also needs Leaderboard set first.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameCenterLeaderboardFacade : ILeaderboardFacade
{
	#region MEMBER VARS

	/// <summary>
	/// Created on the first read of Instance.
	/// </summary>
	private static GameCenterLeaderboardFacade sInstance = null;
	private string mLeaderboard;

	#endregion // MEMBER VARS

	#region PROPERTIES

	public static GameCenterLeaderboardFacade Instance
	{
		get
		{
			if (sInstance == null)
				sInstance = new GameCenterLeaderboardFacade();
			return sInstance;
		}
		private set { sInstance = value; }
	}

	public string Leaderboard
	{
		get { return mLeaderboard; }
		set { mLeaderboard = value; }
	}

	#endregion // PROPERTIES
	
	#region METHODS

	public RequestResponse Login()
	{
		RequestResponse response = new RequestResponse();
		// Authentication completes asynchronously, so the returned response stays unfinished until
		// the callback runs; callers poll IsFinished before reading Error or Result.
		Social.localUser.Authenticate((success) => {
			if (success)
				response.ResultCallback(null, string.Empty);
			else
				response.ResultCallback("Could not authenticate", null);
		});
		return response;
	}

	public RequestResponse Logout()
	{
		throw new System.NotSupportedException();
	}

	public RequestResponse SubmitScore(int score)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		Util.AssertTrue(mLeaderboard != null, "Leaderboard must be assigned before submitting score");
		RequestResponse response = new RequestResponse();
		// Reports the score to the leaderboard ID held in Leaderboard.
		Social.ReportScore(score, mLeaderboard, (success) => {
			if (success)
				response.ResultCallback(null, string.Empty);
			else
				response.ResultCallback("Could not submit score", null);
		});
		return response;
	}

	public RequestResponse InviteFriends(string dialogText)
	{
		throw new System.NotSupportedException();
	}

	public RequestResponse GetFriends(bool isAppUser)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		// Only the local user's friends list is supported; passing true throws.
		if (isAppUser)
			throw new System.NotSupportedException("isAppUser not supported");
		RequestResponse response = new RequestResponse();
		Social.localUser.LoadFriends((success) => {
			if (success)
				response.ResultCallback(null, IEnumerableExtensions.Select<IUserProfile, Tuples.Tuple<string, string>>(Social.localUser.friends, (user) => Tuples.Create<string, string>(user.id, user.userName)));
			else
				response.ResultCallback("Could not fetch friends list", null);
		});
		return response;
	}

	public RequestResponse GetProfilePicture(string uid)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		RequestResponse response = new RequestResponse();
		Social.LoadUsers(new string[] { uid }, (userProfiles) => {
			// A null profile array means the load failed; otherwise Single takes the one profile
			// requested for uid and returns its image.
			if (userProfiles != null)
				response.ResultCallback(null, IEnumerableExtensions.Single<IUserProfile>(userProfiles).image);
			else
				response.ResultCallback("Error loading user profile picture", null);
		});
		return response;
	}

	public RequestResponse GetScores(string uid)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		RequestResponse response = new RequestResponse();
		// Social.LoadScores takes a leaderboard ID as its first argument, and uid is passed in
		// that position; each score becomes a (userID, value, date) tuple.
		Social.LoadScores(uid, (scores) => {
			if (scores != null)
				response.ResultCallback(null, IEnumerableExtensions.Select<IScore, Tuples.Tuple<string, long, System.DateTime>>(scores, (score) => Tuples.Create<string, long, System.DateTime>(score.userID, score.value, score.date)));
			else
				response.ResultCallback("Error retrieving the scores", null);
		});
		return response;
	}
	
	#endregion // METHODS
}
