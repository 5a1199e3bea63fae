/// <summary>
/// A leaderboard service seen by the game. Every call answers through a RequestResponse that
/// finishes when the service replies.
/// </summary>
public interface ILeaderboardFacade
{
	RequestResponse Login();

	RequestResponse Logout();

	RequestResponse SubmitScore(int score);

	RequestResponse InviteFriends(string dialogText);

	/// <summary>
	/// The result is a sequence of (id, name) tuples.
	/// </summary>
	RequestResponse GetFriends(bool isAppUser);

	RequestResponse GetProfilePicture(string uid);

	/// <summary>
	/// The result is a sequence of (userID, value, date) tuples.
	/// </summary>
	RequestResponse GetScores(string uid);
}
