/*
 * Reports to Google Play Games through Unity's Social API. An achievement is picked by its index
 * into the 21-entry ID table and reported at 100 percent progress, and a score goes to the one
 * leaderboard. Both only log the success flag their callback receives. The two Show methods open
 * the platform's own leaderboard and achievement screens.
 */
using UnityEngine;

/// <summary>
/// Google Play Games Services: achievements by index and the best-score leaderboard.
/// </summary>
public static class GPS {

	// 0-3 collected coins, 4-7 survived groups 33PD to 36PD, 8-20 unlocked balls 1 to 13.
	static string[] Achivements = new string[21] {
		Constant.achievement_collected_100_coins,
		Constant.achievement_collected_500_coins,
		Constant.achievement_collected_750_coins,
		Constant.achievement_collected_1000_coins,
		Constant.achievement_survived_zigzag_laser_beams,
		Constant.achievement_survived_tactical_blade_combo,
		Constant.achievement_survived_demolition_compressor_attack,
		Constant.achievement_survived_rapid_fire_sprays,
		Constant.achievement_unlocked_dr_green,
		Constant.achievement_unlocked_flash_speed,
		Constant.achievement_unlocked_dark_knight,
		Constant.achievement_unlocked_black_lady,
		Constant.achievement_unlocked_captain,
		Constant.achievement_unlocked_spidy,
		Constant.achievement_unlocked_rock,
		Constant.achievement_unlocked_wolfy,
		Constant.achievement_unlocked_the_magnet,
		Constant.achievement_unlocked_trickster,
		Constant.achievement_unlocked_hammer,
		Constant.achievement_unlocked_iron_force,
		Constant.achievement_unlocked_super_ball};

	/// <summary>
	/// An index outside 0 to 20 throws IndexOutOfRangeException before anything is sent, and
	/// progress 100 marks the achievement as fully unlocked.
	/// </summary>
	public static void ReportAchivement(int index)
	{
		Social.ReportProgress(Achivements[index], 100.0f, (bool success) => {
			Debug.Log("Achivement "+index+" "+success);
		});
	}

	public static void ReportLeaderBoard(int score)
	{
		Social.ReportScore(score, Constant.leaderboard_mysteryfactory_leaderboard, (bool success) => {
			Debug.Log("LeaderBoard "+score+" "+success);
		});
	}

	public static void ShowLeaderBoard()
	{
		Social.ShowLeaderboardUI();
	}

	public static void ShowAchiveMentBoard()
	{
		Social.ShowAchievementsUI();
	}
}
