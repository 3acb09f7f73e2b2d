/*
 * Holds a static reference to the first GameManager that wakes and forwards game start and game
 * over to the UI and score singletons, ending the game in the UI before storing its score.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public bool gameOver;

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
        gameOver = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void StartGame()
    {
        UIManager.instance.GameStart();
    }

    public void GameOver()
    {        
        UIManager.instance.GameOver();        
        ScoreManager.instance.storeScore();  
    }
}
