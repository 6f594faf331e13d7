/// <summary>
/// Being const, these strings are copied into each caller at compile time, so edits need every user
/// rebuilt.
/// </summary>
public static class leader
{

		// set these equal to the game's leaderboard id, available in play console

	public const string achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
	public const string leaderboard_leader = "YOUR_LEADERBOARD_ID";
	public const string achievement_4s = "YOUR_ACHIEVEMENT_4S_ID";
	public const string achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
	public const string achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
	public const string achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
	public const string achievement_4 = "YOUR_ACHIEVEMENT_4_ID";

		// for achievements use this format:
		// public const string [APPROPRIATE NAME] = [ID CODE FROM PLAY CONSOLE];
}
