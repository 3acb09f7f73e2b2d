/*
 * Keeps a local high score ("ca_highScore") and eat count ("ca_eatc") in sync with a Google Play
 * Games cloud save, and reports achievements from them. Start sets up and activates the platform
 * with saved games enabled, then schedules Login after 2.5 seconds. A successful sign-in reports
 * achievements and opens the save for reading. OpenSave records in isSaving whether the shared
 * SavedGameOpen callback should commit GetSaveString's bytes or read the data and merge it through
 * LoadSaveString. CheckAchievements and CheckAchievements2 compare stored totals, and the current
 * ScoreManager values, with fixed thresholds and report full progress for each one that is met.
 */
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using System;
using System.Text;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;

public class LeaderboardSiginMenu : MonoBehaviour { 
    /// <summary>
    /// Only the first Awake sets this, so later instances leave it pointing at the first one.
    /// </summary>
    public static LeaderboardSiginMenu instance = null;

    /// <summary>
    /// Shared between OpenSave and SavedGameOpen. The callback reads the value when it runs, so the
    /// most recent OpenSave call decides whether an open writes or reads.
    /// </summary>
    bool isSaving;
    void Awake()
    {
        //if this is the first instance --make it the Singleton
        if (instance == null)
        {
            instance = this;
        }

        // This runs from Awake, before Start activates the Play Games platform and before the
        // delayed sign-in, so OnConnectionResponse checks again once signed in.
        CheckAchievements();
    }

    /// <summary>
    /// Builds "highScore|eatCount" from the stored values, for example 1200 and 340 give
    /// "1200|340". Missing keys default to 0, giving "0|0". LoadSaveString parses this same layout.
    /// </summary>
    string GetSaveString()
    {
        string save = string.Empty;
        save += PlayerPrefs.GetInt("ca_highScore", 0);
        save += "|";
        save += PlayerPrefs.GetInt("ca_eatc", 0);

        return save;
    }

    /// <summary>
    /// Takes the cloud values only when both fields parse and neither is lower than the local one.
    /// With local 1200|340, cloud "1500|300" is rejected because the eat count would drop, while
    /// "1500|400" replaces both. An empty string splits into one element and changes nothing;
    /// fields after the second are ignored.
    /// </summary>
    void LoadSaveString(string save)
    {
        string[] strings = save.Split('|');

        int highScore;
        int eatCount;
        if (strings.Length >= 2 && int.TryParse(strings[0], out highScore) && int.TryParse(strings[1], out eatCount)
            && highScore >= PlayerPrefs.GetInt("ca_highScore", 0) && eatCount >= PlayerPrefs.GetInt("ca_eatc", 0))
        {
            PlayerPrefs.SetInt("ca_highScore", highScore);
            PlayerPrefs.SetInt("ca_eatc", eatCount);
        }

        Debug.Log("Saved");
    }
    void Start()
    {
        // EnableSavedGames is needed for the SavedGame client used later. Activate makes
        // PlayGamesPlatform the Social.Active, which the casts in the save methods depend on.
        PlayGamesClientConfiguration config = new
           PlayGamesClientConfiguration.Builder()
           .EnableSavedGames()
           .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // Invoke looks Login up by name, so renaming that method stops the delayed sign-in without
        // a compile error.
        Invoke("Login", 2.5f);

        // This runs before the delayed Login, so it does nothing unless the user is already
        // authenticated. After sign-in, the read comes from OnConnectionResponse instead.
        OpenSave(false);
    }
    /// <summary>
    /// A failed sign-in does nothing here. The only other call to Login in this class is from
    /// ShowLeaderBoardMenu.
    /// </summary>
    void OnConnectionResponse(bool authenticated)
    {
        if (authenticated == true)
        {
            CheckAchievements();
            OpenSave(false);
        }
    }
    public void Login()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            OnConnectionResponse(success);
        });
    }

    /// <summary>
    /// When the user is not authenticated this returns without touching isSaving. The save is named
    /// after the local user id. ReadCacheOrNetwork may return cached data, and conflicts keep the
    /// copy with the longest playtime.
    /// </summary>
    public void OpenSave(bool saving)
    {
        Debug.Log("OpenSave");
        if (Social.localUser.authenticated)
        {
            isSaving = saving;
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                                                                                            Social.localUser.id, DataSource.ReadCacheOrNetwork,
                                                                                            ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);
        }
    }

    /// <summary>
    /// Statuses other than Success are ignored, so a failed open neither writes nor reads.
    /// </summary>
    void SavedGameOpen(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        Debug.Log("SavedGameOpen");
        if (status == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                // ASCII is enough because GetSaveString produces only the digits of two integers
                // and the '|' separator.
                byte[] dataToSave = Encoding.ASCII.GetBytes(GetSaveString());

                // The description stamps the commit with the device's local time.
                SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().WithUpdatedDescription("Saved at: " + DateTime.Now.ToString()).Build();

                ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(meta, update, dataToSave, SaveUpdate);
            }
            else
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(meta, SaveRead);
            }
        }
    }

    /// <summary>
    /// On success, decodes with the same ASCII encoding used for writing and merges through
    /// LoadSaveString's higher-values-only rule.
    /// </summary>
    void SaveRead(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            string saveResults = Encoding.ASCII.GetString(data);
            LoadSaveString(saveResults);
        }
    }

    /// <summary>
    /// Only logs the result of the commit; local values are not changed either way.
    /// </summary>
    void SaveUpdate(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        Debug.Log(status);
    }
    void Update()
    {

    }

    /// <summary>
    /// When not signed in, this starts sign-in instead. Success does not open the leaderboard, so
    /// the player must call this again.
    /// </summary>
    public void ShowLeaderBoardMenu()
    {

        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
        else
        {
            Login();
        }

    }

    /// <summary>
    /// Each call reports every threshold that is currently met, including ones reported before,
    /// always with 100 progress, and the callback results are ignored. For example, a stored eat
    /// count of 3000 reports IDs 11, 12 and 13.
    /// </summary>
    public void CheckAchievements()
    {
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_01", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_02", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_03", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 5000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_04", 100f, (bool success) => { });
          if (PlayerPrefs.GetInt("ca_highScore", 0) >= 0)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_05", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_06", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_07", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_08", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_09", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100f, (bool success) => { });         
        // Eat-count thresholds climb from 500 to 10,000,000, each with its own ID from 11 to 24.
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_11", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_12", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_13", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 5000) 
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_14", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 10000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_15", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 25000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_16", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 50000) 
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_17", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 100000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_18", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 250000 )
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_19", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 500000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_20", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 1000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_21", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 2500000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_22", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 5000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_23", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 10000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_24", 100f, (bool success) => { });


    }
    /// <summary>
    /// Checks the current run's ScoreManager.instance score and eat values against their own
    /// thresholds, then repeats the stored-total checks from CheckAchievements.
    /// ScoreManager.instance must be set when this is called.
    /// </summary>
    public void CheckAchievements2()
    {
        if (ScoreManager.instance.score >= 150)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_25", 100f, (bool success) => { });
        if (ScoreManager.instance.score >= 350)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_26", 100f, (bool success) => { });
        if (ScoreManager.instance.score >= 550)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_27", 100f, (bool success) => { });
        if (ScoreManager.instance.score >= 750)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_28", 100f, (bool success) => { });
        // From here the score checks use a strict comparison, so a score of exactly 1050 does not
        // report ID 29 but 1051 does.
        if (ScoreManager.instance.score > 1050)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_29", 100f, (bool success) => { });
        if (ScoreManager.instance.score > 1300)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_30", 100f, (bool success) => { });
        if (ScoreManager.instance.score > 1600)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_31", 100f, (bool success) => { });
        if (ScoreManager.instance.score > 2000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_32", 100f, (bool success) => { });
        if (ScoreManager.instance.score > 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_33", 100f, (bool success) => { });
        // These stored high-score checks report the same IDs as in CheckAchievements.
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_01", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_02", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_03", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 5000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_04", 100f, (bool success) => { });
          if (PlayerPrefs.GetInt("ca_highScore", 0) >= 0)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_05", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_06", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_07", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 1500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_08", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_09", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_highScore", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100f, (bool success) => { });
        // Per-run eat thresholds, from 350 to 2000, map to IDs 34 to 39.
        if (ScoreManager.instance.eat >= 350)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_34", 100f, (bool success) => { });
        if (ScoreManager.instance.eat >= 600)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_35", 100f, (bool success) => { });
        if (ScoreManager.instance.eat >= 750)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_36", 100f, (bool success) => { });
        if (ScoreManager.instance.eat >= 1150)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_37", 100f, (bool success) => { });
        if (ScoreManager.instance.eat >= 1550)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_38", 100f, (bool success) => { });
        if (ScoreManager.instance.eat >= 2000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_39", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_11", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 1000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_12", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 2500)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_13", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 5000) 
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_14", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 10000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_15", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 25000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_16", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 50000) 
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_17", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 100000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_18", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 250000 )
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_19", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 500000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_20", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 1000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_21", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 2500000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_22", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 5000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_23", 100f, (bool success) => { });
        if (PlayerPrefs.GetInt("ca_eatc", 0) >= 10000000)
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_24", 100f, (bool success) => { });        
  
    }
}
