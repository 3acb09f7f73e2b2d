/*
 * Runs the character-unlock reveal scene. On start it hides every child model, then a timed
 * sequence shows four UI objects and switches on the model picked by the saved selection index.
 * Each frame, the displayed name and locker colour follow that index, and leaving for character
 * selection stores an unlock flag for it. A share button captures a screenshot and sends it
 * through an Android share chooser; a guard allows only one share until the app regains focus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Unlocking : MonoBehaviour {
    /// <summary>
    /// Shared between OnApplicationFocus and the share coroutine, which waits on it to learn that
    /// the user has come back.
    /// </summary>
    private bool isFocus;
    private string shareSubject;//Message that will be shared
    private string shareMessage;
    /// <summary>
    /// Stays true for the whole share coroutine; ShareScreenshot checks it, so repeated taps start
    /// no second capture.
    /// </summary>
    private bool isProcessing;
    private string screenshotName;
    /// <summary>
    /// Written by Update from selectionIndex and used in the share text. It stays null until an
    /// index from 0 to 5 is seen, and a null name concatenates as empty text.
    /// </summary>
    private string charName;
    public AudioClip revealing, reveal;
    public AudioSource audioSource;
    /// <summary>
    /// These are shown at 1, 4, 8 and 12 seconds after Start by the matching Show methods.
    /// </summary>
    public GameObject First, Second, Third, Fourth;
    public Button clickButton;
    int tempHighScore = 100;
    int totalCandies, index;
    public Text mioName, locker;
    /// <summary>
    /// Holds the direct children of this object in hierarchy order; position i is the model for
    /// selection index i, so child order must match the names in Update.
    /// </summary>
    List <GameObject> models;
    int selectionIndex;

    void Awake()
    {

    }
    void Start () {

        // RevealModel indexes models with this saved value, so it must lie between 0 and the child
        // count minus one.
        selectionIndex = PlayerPrefs.GetInt("indexPlayerulo", 0);

        Debug.Log("High Score: " + PlayerPrefs.GetInt("ca_highScore"));
        models = new List<GameObject>();
        foreach(Transform t in transform)
        {
            models.Add(t.gameObject);
            t.gameObject.SetActive(false);
        }
        totalCandies = PlayerPrefs.GetInt("ca_candies", 0);

        // Invoke calls methods by name, so renaming a Show method breaks its step without a
        // compile error. The model appears at 11 s, three seconds after the third object and one
        // second before the fourth.
        Invoke("ShowFirst", 1f);
        Invoke("ShowSecond", 4f);		
        Invoke("ShowThird", 8f);
        Invoke("RevealModel", 11f);
        Invoke("ShowFourth", 12f);
    }
    void ShowFirst()
    {
        if (PlayerPrefs.GetInt("sound_on", 1) == 1)
        {
            audioSource.PlayOneShot(revealing);
        }

            First.SetActive(true);
    }
    void ShowSecond()
    {
        Second.SetActive(true);
    }
    void RevealModel()
    {
        if (PlayerPrefs.GetInt("sound_on", 1) == 1)
        {
            // If the source is still playing, such as the revealing clip, it is stopped so the
            // reveal clip plays on its own.
            if (audioSource.isPlaying)
            {
                audioSource.Stop();
            }
            audioSource.PlayOneShot(reveal);
        }
        models[selectionIndex].SetActive(true);
    }
    void ShowThird()
    {
        Third.SetActive(true);
    }
    void ShowFourth()
    {
        Fourth.SetActive(true);
    }
    public void Select(int index)
    {
        // The same index, or one out of range, leaves the shown model unchanged. Otherwise the old
        // model is hidden and the new one appears at once, even before RevealModel has run.
        if (index == selectionIndex)
        {
            return;
        }
        if (index < 0 || index >= models.Count)
        {
            return;
        }
        models[selectionIndex].SetActive(false);
        selectionIndex = index;
        models[selectionIndex].SetActive(true);
    }
    void Update()
    {
        // Index 0 gives a cyan locker and indices 1 to 5 give green; for example, index 3 shows
        // "Rizio" in green. Any other index leaves the text, name and colour as they were.
        switch (selectionIndex)
        {
            case 0:
                mioName.text = "Mio";
                charName = "Mio";
                locker.color = Color.cyan;
                break;
            case 1:
                mioName.text = "Saimo";
                charName = "Saimo";
                locker.color = Color.green;
                break;
            case 2:
                mioName.text = "Rippo";
                charName = "Rippo";
                locker.color = Color.green;
                break;
            case 3:
                mioName.text = "Rizio";
                charName = "Rizio";
                locker.color = Color.green;
                break;
            case 4:
                mioName.text = "Maiser";
                charName = "Maiser";
                locker.color = Color.green;
                break;
            case 5:
                mioName.text = "Mio Bro";
                charName = "Mio Bro";
                locker.color = Color.green;
                break;
        }
    }
    public void GoToGamePlay()
    {
    }

    public void GoToCharacterSelection()
    {
        // Index n from 1 to 5 stores PlayerPrefs key "ul" + n as 1; for example, index 2 sets
        // "ul2". Index 0 writes nothing before the scene loads.
        switch (selectionIndex)
        {
            case 1:
                PlayerPrefs.SetInt("ul1", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("ul2", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("ul3", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("ul4", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("ul5", 1);
                break;
          
        }
        SceneManager.LoadScene("cSelection");
    }

    #region Native Sharing Android
    // This method is called when application has focus or doesn't have it.
    //We use this method to reset the processing flag when the social media posting activity is over
    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }

    public void FBShareButton()
    {
        screenshotName = "candyeater3d.png";
        shareSubject = "Candy Eater 3D: " + charName + " Unlocked!";
        shareMessage = "Yeah, I've just unlocked " + charName + ". Want to play ? Download it from the link below. \nLink:\n\n https://play.google.com/store/apps/details?id=me.norvonia.candyeater3d";
        ShareScreenshot();//Share screenshot along with message
    }

    void ShareScreenshot()
    {
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshotInAndroid());
        }
    }
    public IEnumerator ShareScreenshotInAndroid()
    {
        isProcessing = true;
        //Wait for end of frame to take a screenshot
        yield return new WaitForEndOfFrame();
        //Screenshot image will be saved at application's data path
        string screenShotPath = Application.persistentDataPath + "/" + screenshotName;
        //Save screenshot
        ScreenCapture.CaptureScreenshot(screenshotName, 1);
        //Wait for 0.5 seconds
        yield return new WaitForSeconds(0.5f);

        // Android Java calls run only outside the editor; in the editor, the coroutine goes
        // straight to the focus wait.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");//Intent for sharing
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            //The private screenshot goes as a content URI from the app's FileProvider, readable by the chosen app
            AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", screenShotPath);
            AndroidJavaClass fileProviderClass = new AndroidJavaClass("androidx.core.content.FileProvider");
            // getUriForFile throws unless the authority matches a provider registered by the app
            // and the file lies in a path that provider shares.
            AndroidJavaObject uriObject = fileProviderClass.CallStatic<AndroidJavaObject>("getUriForFile", currentActivity, Application.identifier + ".fileprovider", fileObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("addFlags", intentClass.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION"));
            intentObject.Call<AndroidJavaObject>("setType", "image/png");//Set type of file to be shared
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), shareSubject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);

            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Candy Eater 3D");

            isFocus = false;//The chooser takes focus from the app until the posting is over
            currentActivity.Call("startActivity", chooser);
        }
        // The coroutine ends once OnApplicationFocus reports true; until then, further share
        // presses are ignored.
        yield return new WaitUntil(() => isFocus);
        isProcessing = false;//So that new share posting activity can be started
    }
    #endregion
}
