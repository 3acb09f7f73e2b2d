/*
 * Holds the string identifiers for achievements and leaderboards as constants in two static
 * classes, with no methods or state. Callers pass these strings wherever an achievement or
 * leaderboard id is needed. Because they are const, each value is copied into the calling code at
 * compile time, so a caller in another assembly sees a change only after it is rebuilt. Every name
 * in Achievement except achievement_talented also appears in LeaderBoard with the same string.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

/// <summary>
/// Smaller id set: the rank-style achievements plus the top-players leaderboard. A value edited
/// here must also be edited in the same-named LeaderBoard constant, or callers will get different
/// ids depending on which class they use.
/// </summary>
public static class Achievement
{
	// Achievements
	public  const string achievement_starter = "YOUR_ACHIEVEMENT_STARTER_ID";
	public  const string achievement_good = "YOUR_ACHIEVEMENT_GOOD_ID";
	public  const string achievement_experienced = "YOUR_ACHIEVEMENT_EXPERIENCED_ID";
	public  const string achievement_expert = "YOUR_ACHIEVEMENT_EXPERT_ID";
	public  const string achievement_awesome = "YOUR_ACHIEVEMENT_AWESOME_ID";
	public  const string achievement_nice = "YOUR_ACHIEVEMENT_NICE_ID";
	public  const string achievement_talented = "YOUR_ACHIEVEMENT_TALENTED_ID";
    public  const string achievement_intermediate = "YOUR_ACHIEVEMENT_INTERMEDIATE_ID";
    public  const string achievement_rookie = "YOUR_ACHIEVEMENT_ROOKIE_ID";

    // Leaderboard
    public const string leaderboard_top_players = "YOUR_LEADERBOARD_TOP_PLAYERS_ID";
    public const string achievement_pro = "YOUR_ACHIEVEMENT_PRO_ID";
}

/// <summary>
/// Full id set, in no particular order: rank achievements, candy-count milestones, high-score
/// milestones from 500 to 5000, per-character achievements and two leaderboards. Most entries are
/// achievement ids even though the class is named after leaderboards.
/// </summary>
public static class LeaderBoard
{
	// Achievements
	public const string achievement_new_high_score_5000 = "YOUR_ACHIEVEMENT_NEW_HIGH_SCORE_5000_ID";
	public const string achievement_experienced = "YOUR_ACHIEVEMENT_EXPERIENCED_ID";
    public const string leaderboard_top_players = "YOUR_LEADERBOARD_TOP_PLAYERS_ID";
    public const string achievement_good = "YOUR_ACHIEVEMENT_GOOD_ID";
    /// <summary>
    /// The candy milestones run 500, 1000, 2500, 5000, 10000, 25000, 50000, 100000, 250000, 500000,
    /// 1000000, 2500000, 5000000 and 10000000. Each is its own constant, so a new step needs a new
    /// constant.
    /// </summary>
    public const string achievement_50000_candy = "YOUR_ACHIEVEMENT_50000_CANDY_ID";
    public const string achievement_new_high_score_2500 = "YOUR_ACHIEVEMENT_NEW_HIGH_SCORE_2500_ID";
    public const string achievement_1000_candy = "YOUR_ACHIEVEMENT_1000_CANDY_ID";
    public const string achievement_5000000_candy = "YOUR_ACHIEVEMENT_5000000_CANDY_ID";
    public const string achievement_1000000_candy = "YOUR_ACHIEVEMENT_1000000_CANDY_ID";
    public const string achievement_25000_candy = "YOUR_ACHIEVEMENT_25000_CANDY_ID";
    public const string achievement_saimo = "YOUR_ACHIEVEMENT_SAIMO_ID";
    public const string achievement_500000_candy = "YOUR_ACHIEVEMENT_500000_CANDY_ID";
    /// <summary>
    /// This second leaderboard id is declared only in this class, not in Achievement.
    /// </summary>
    public const string leaderboard_top_candy_eater = "YOUR_LEADERBOARD_TOP_CANDY_EATER_ID";
    public const string achievement_rookie = "YOUR_ACHIEVEMENT_ROOKIE_ID";
    public const string achievement_10000000_candy = "YOUR_ACHIEVEMENT_10000000_CANDY_ID";
    public const string achievement_candy_lover = "YOUR_ACHIEVEMENT_CANDY_LOVER_ID";
    public const string achievement_5000_candy = "YOUR_ACHIEVEMENT_5000_CANDY_ID";
    public const string achievement_new_high_score_1000 = "YOUR_ACHIEVEMENT_NEW_HIGH_SCORE_1000_ID";
    public const string achievement_2500_candy = "YOUR_ACHIEVEMENT_2500_CANDY_ID";
    public const string achievement_candy_liker = "YOUR_ACHIEVEMENT_CANDY_LIKER_ID";
    public const string achievement_mio_bro = "YOUR_ACHIEVEMENT_MIO_BRO_ID";
    public const string achievement_expert = "YOUR_ACHIEVEMENT_EXPERT_ID";
    public const string achievement_pro_candy_lover = "YOUR_ACHIEVEMENT_PRO_CANDY_LOVER_ID";
    public const string achievement_starter = "YOUR_ACHIEVEMENT_STARTER_ID";
    public const string achievement_10000_candy = "YOUR_ACHIEVEMENT_10000_CANDY_ID";
    public const string achievement_rippo = "YOUR_ACHIEVEMENT_RIPPO_ID";
    public const string achievement_intermediate = "YOUR_ACHIEVEMENT_INTERMEDIATE_ID";
    public const string achievement_candy_eater = "YOUR_ACHIEVEMENT_CANDY_EATER_ID";
    public const string achievement_new_high_score_500 = "YOUR_ACHIEVEMENT_NEW_HIGH_SCORE_500_ID";
    public const string achievement_pro_candy_liker = "YOUR_ACHIEVEMENT_PRO_CANDY_LIKER_ID";
    public const string achievement_100000_candy = "YOUR_ACHIEVEMENT_100000_CANDY_ID";
    public const string achievement_mio = "YOUR_ACHIEVEMENT_MIO_ID";
    public const string achievement_pro = "YOUR_ACHIEVEMENT_PRO_ID";
    public const string achievement_maiser = "YOUR_ACHIEVEMENT_MAISER_ID";
    public const string achievement_awesome = "YOUR_ACHIEVEMENT_AWESOME_ID";
    public const string achievement_rizio = "YOUR_ACHIEVEMENT_RIZIO_ID";
    public const string achievement_250000_candy = "YOUR_ACHIEVEMENT_250000_CANDY_ID";
    public const string achievement_500_candy = "YOUR_ACHIEVEMENT_500_CANDY_ID";
    public const string achievement_nice = "YOUR_ACHIEVEMENT_NICE_ID";
    public const string achievement_pro_candy_eater = "YOUR_ACHIEVEMENT_PRO_CANDY_EATER_ID";
    public const string achievement_2500000_candy = "YOUR_ACHIEVEMENT_2500000_CANDY_ID";
}
