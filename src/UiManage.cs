/*
 * Runs the main menu: it plays the menu sound on start, opens and closes the option and exit
 * panels, and loads other scenes by name when buttons are pressed. LoadLevel1 compares the stored
 * high score with five thresholds to grant one unlock per call before the game continues. Sharing
 * runs through FBShareButton, ShareScreenshot and the ShareScreenshotInAndroid coroutine. The
 * coroutine captures a screenshot and sends it with an Android share chooser. It then waits for
 * OnApplicationFocus to report that the app has focus again.
 */
using GooglePlayGames;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;


public class UiManage : MonoBehaviour {

    public GameObject option;
    public GameObject exitPanel;
    private string Game_NAME = "Candy Eater 3D"; // Game Name
    public string ANDROID_RATE_URL = "market://details?id=me.norvonia.candyeater3d";

    public AudioSource audioSource;
    public AudioClip menuSound;

    /// <summary>
    /// Written by OnApplicationFocus and set to false just before the chooser opens, so the share
    /// coroutine can tell when the user has come back.
    /// </summary>
    bool isFocus = false;
    string shareSubject;
    string shareMessage;
    /// <summary>
    /// True while a share coroutine runs, so ShareScreenshot starts at most one at a time.
    /// </summary>
    bool isProcessing;
    string screenshotName;
    // Use this for initialization
    void Awake () {
    }
	void Start ()
    {
        // A missing sound_on key reads as 1, so the menu sound plays unless the key has been
        // stored with a different value.
        if (PlayerPrefs.GetInt("sound_on", 1) == 1)
        {
            audioSource.PlayOneShot(menuSound);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void GoForRoulettePlay()
    {
        SceneManager.LoadScene("roulette");
    }


    /// <summary>
    /// The thresholds are checked in ascending order and the first one that is reached and not yet
    /// flagged wins, so each call grants at most one unlock. For example, with a score of 1200, ul1
    /// = 1 and ul2 = 0, the second branch runs and the ul3 to ul5 checks are not reached.
    /// </summary>
    public void LoadLevel1()
    {
        int score = PlayerPrefs.GetInt("ca_highScore");
        int ulo1 = PlayerPrefs.GetInt("ul1", 0);
        int ulo2 = PlayerPrefs.GetInt("ul2", 0);
        int ulo3 = PlayerPrefs.GetInt("ul3", 0);
        int ulo4 = PlayerPrefs.GetInt("ul4", 0);
        int ulo5 = PlayerPrefs.GetInt("ul5", 0);
        if (score >= 500 && ulo1 == 0)
        {
            // LoadScene completes on the next frame, so the preference writes below it in this
            // branch still run.
            SceneManager.LoadScene(8);
            PlayerPrefs.SetInt("ul1", 1);
            PlayerPrefs.SetInt("indexPlayerulo", 1);
            // Each unlock adds 1000 to the stored candy count, and a missing key counts as 0.
            PlayerPrefs.SetInt("ca_candies", PlayerPrefs.GetInt("ca_candies", 0) + 1000);
        }
        
        else if (score>= 1000 && ulo2==0)
        
            {
            SceneManager.LoadScene(8);
            PlayerPrefs.SetInt("ul2", 1);

            PlayerPrefs.SetInt("indexPlayerulo", 2);
            PlayerPrefs.SetInt("ca_candies", PlayerPrefs.GetInt("ca_candies", 0) + 1000);
            }
        
        else if (score >=1500 && ulo3 == 0)
            
        {
            SceneManager.LoadScene(8);
            PlayerPrefs.SetInt("ul3", 1);
            PlayerPrefs.SetInt("indexPlayerulo", 3);
            PlayerPrefs.SetInt("ca_candies", PlayerPrefs.GetInt("ca_candies", 0) + 1000);
            }

        else if (score >=2000 && ulo4 == 0)
            {
            SceneManager.LoadScene(8);
            PlayerPrefs.SetInt("ul4", 1);
            PlayerPrefs.SetInt("indexPlayerulo", 4);
            PlayerPrefs.SetInt("ca_candies", PlayerPrefs.GetInt("ca_candies", 0) + 1000);
            }
        
        else if (score >= 2500 && ulo5 == 0)
            {
            SceneManager.LoadScene(8);
            PlayerPrefs.SetInt("ul5", 1);
            PlayerPrefs.SetInt("indexPlayerulo", 5);
            PlayerPrefs.SetInt("ca_candies", PlayerPrefs.GetInt("ca_candies", 0) + 1000);
            }
        
        else
        {
            // Reached when no new threshold applies, for example when the score is below 500 or
            // when every threshold reached is already flagged.
            LeaderboardSiginMenu.instance.OpenSave(false);
            SceneManager.LoadScene("cSelection");
        }
    }


        /// <summary>
        /// Only shows the confirmation panel; ExitOk quits and ExitCancel hides the panel again.
        /// </summary>
        public void QuitGame()
    {
        exitPanel.SetActive(true);
    }

    public void ExitOk()
    {
        Application.Quit();
    }
    public void ExitCancel()
    {
        exitPanel.SetActive(false);
    }
    public void PRessedRateButton()
    {
        Application.OpenURL(ANDROID_RATE_URL);
    }

    public void GoToOptionWindow()
    {
        option.SetActive(true);
    }
    public void CloseOption()
    {
        option.SetActive(false);
    }
    public void GoToLeaderBoardWindow()
    {
        SceneManager.LoadScene("achievement");
    }
    public void GoToSound()
    {
        SceneManager.LoadScene("option");
    }
    public void GoToInfo()
    {
        SceneManager.LoadScene("info");
    }
    public void GoToHowToPlay()
    {
        SceneManager.LoadScene("howtoplay");
    }

    void OnApplicationFocus(bool focus)
    {
       
        isFocus = focus;
        
    }
    /// <summary>
    /// The subject, message and file name stay in fields because the coroutine reads them after it
    /// starts.
    /// </summary>
    public void   FBShareButton()
    {
        screenshotName = "candyeater3d.png";
        shareSubject = "Candy Eater 3D: Download Now From Playstore!!!";
        shareMessage = "I inviting you to download and play Android game Candy Eater 3D. . Get the download link from below. \nLink:\n\n https://play.google.com/store/apps/details?id=me.norvonia.candyeater3d";
        ShareScreenshot();


    }
    private void ShareScreenshot()
    {
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshotInAndroid());
        }
    }
    public IEnumerator ShareScreenshotInAndroid()
    {
        isProcessing = true;
        // Waits for the current frame to finish rendering before the capture is requested.
        yield return new WaitForEndOfFrame(); 

        // With a bare file name, CaptureScreenshot writes under persistentDataPath on a device, so
        // this path names the same file.
        string screenShotPath = Application.persistentDataPath + "/" + screenshotName;

        ScreenCapture.CaptureScreenshot(screenshotName);
        // The capture is written after the request returns, so this pause gives the file time to
        // exist before it is shared.
        yield return new WaitForSeconds(0.5f);

        // The Android Java calls run only on a device; in the editor the coroutine goes straight
        // to the focus wait.
        if (!Application.isEditor)
        {
            //share action
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

            //call setAction
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            //set extra stream
            // The private screenshot is handed on as a content URI from the app's FileProvider, with
            // read access granted to the chosen app; Android refuses a file URI in an intent.
            AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", screenShotPath);
            AndroidJavaClass fileProviderClass = new AndroidJavaClass("androidx.core.content.FileProvider");
            // getUriForFile fails unless a provider with this authority, built from the app
            // identifier, is registered.
            AndroidJavaObject uriObject = fileProviderClass.CallStatic<AndroidJavaObject>("getUriForFile", currentActivity, Application.identifier + ".fileprovider", fileObject);//for getting image

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("addFlags", intentClass.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION"));
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), shareSubject);

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);

            // The chooser wraps the send intent so the user picks the target app.
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Candy Eater 3D");

            // The chooser takes focus from the app, so the wait below lasts until the app has it back.
            isFocus = false;
            currentActivity.Call("startActivity", chooser);

        }
        // isProcessing is cleared only once focus is back, so taps made while the chooser is open
        // start no second share.
        yield return new WaitUntil(() => isFocus == true);
        isProcessing = false;
    }


}
