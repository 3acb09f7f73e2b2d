/*
 * Stores a high score and an eat count in a Play Games saved game and reads them back. OpenSave
 * records in isSaving whether this is a save or a load, then opens the saved game. SavedGameOpen
 * either commits a text of the form "highScore|eatCount" through CommitUpdate or reads the bytes
 * back through SaveRead. LoadSaveString then parses that text into PlayerPrefs and the text label.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class test : MonoBehaviour
{

    public Text t;
    /// <summary>
    /// Set by OpenSave and read in SavedGameOpen to choose between writing and reading.
    /// </summary>
    private bool isSaving;

    // Use this for initialization
    void Start()
    {
        if (Social.localUser.authenticated)
        {

            t.text = Social.localUser.userName + "   " + Social.localUser.id;

        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// A high score of 1500 and an eat count of 42 give "1500|42". Missing keys count as 0.
    /// </summary>
    private string GetSaveString()
    {
        string saveString = string.Empty;

        saveString += PlayerPrefs.GetInt("ca_highScore", 0).ToString();
        saveString += "|";
        saveString += PlayerPrefs.GetInt("ca_eatc", 0).ToString();

        return saveString;
    }

    private void LoadSaveString(string save)
    {
        string[] data = save.Split('|');
        int highScore, eatCount;
        // Fewer than two fields or a field that is not numeric leaves the preferences and the
        // label unchanged.
        if (data.Length < 2 || !int.TryParse(data[0], out highScore) || !int.TryParse(data[1], out eatCount))
        {
            return;
        }
        // Stored values are replaced only when both numbers are positive. A read of "0|5" stores
        // nothing.
        if (highScore > 0 && eatCount > 0)
        {
            PlayerPrefs.SetInt("ca_highScore", highScore);
            PlayerPrefs.SetInt("ca_eatc", eatCount);
        }
        // The label shows the parsed values even when they were not stored.
        t.text = highScore + "..." + eatCount;
    }

    public void StoreY()
    {

        // StoreY and LoadY go through LeaderboardSiginMenu.instance, not through this class's own
        // OpenSave.
        LeaderboardSiginMenu.instance.OpenSave(true);
    }

    public void LoadY()
    {
        LeaderboardSiginMenu.instance.OpenSave(false);
    }

    public void OpenSave(bool saving)
    {
        Debug.Log("OpenSave");
        // When no user is signed in, nothing is opened and no callback follows.
        if (Social.localUser.authenticated)
        {
            isSaving = saving;
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution("RunningMioValuew",
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);

        }
    }

    private void SavedGameOpen(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        Debug.Log("SavedGameOpen");
        // A status other than Success ends the flow with no write and no read.
        if (status == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                // Encoded as ASCII, and SaveRead decodes it the same way.
                byte[] data = Encoding.ASCII.GetBytes(GetSaveString());

                //Update the metadata and commit to the save

                SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().WithUpdatedDescription("Saved at: " +
                    DateTime.Now.ToString()).Build();

                ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(meta, update, data, SaveUpdate);
            }
            else
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(meta, SaveRead);
            }
        }
    }

    private void SaveRead(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            LoadSaveString(Encoding.ASCII.GetString(data));
        }
    }
    private void SaveUpdate(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        Debug.Log(status);
    }



    public void ReturnM()
    {
        SceneManager.LoadScene("menu");
    }
}
