/*
 * Counts the score and eaten items for the current run and, through storeScore, writes them to
 * PlayerPrefs at game over. Start resets the saved "ca_score" to 0. storeScore adds the run's eat
 * count to the saved running total, saves the score and replaces the high score when it is beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip NewScore;
    public AudioClip fall;

    public static ScoreManager instance;

    public int score;
    public int highScore;
    public int eat;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start()
    {
        score = 0;
        PlayerPrefs.SetInt("ca_score", score);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void countEating()
    {
        eat++;
    }

    public void incrementScoreByOne()
    {
        score++;
    }

    public void incrementScoreByTwo()
    {
        score += 2;
    }

    public void incrementScoreByFive()
    {
        score += 5;
    }

    public void storeScore()
    {
        Debug.Log("Total Eat: " + eat);
        PlayerPrefs.SetInt("ca_eatc", PlayerPrefs.GetInt("ca_eatc", 0) + eat);

        PlayerPrefs.SetInt("ca_score", score);

        // On the first stored run the high score is saved without the sound. Later a tie does not
        // count, and the sound plays only when "sound_on" is 1 or unset.
        if (PlayerPrefs.HasKey("ca_highScore"))
        {
            if (score > PlayerPrefs.GetInt("ca_highScore"))
            {
                if (PlayerPrefs.GetInt("sound_on", 1) == 1)
                {
                    audioSource.PlayOneShot(NewScore);
                }

                PlayerPrefs.SetInt("ca_highScore", score);
            }
        }
        else
        {
            PlayerPrefs.SetInt("ca_highScore", score);
        }

    }
}
