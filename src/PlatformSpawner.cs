/*
 * Lays a path of platforms, each placed one platform width beyond the last along either +x or +z,
 * and sometimes drops a pickup one unit above it. Start builds the first 20 from the template
 * platform's position. StartSpawningPlatforms then adds more on a timer until gameOver is set,
 * which Update checks in order to stop the timer.
 */
using UnityEngine;

public class PlatformSpawner : MonoBehaviour
{

    public GameObject platform;
    public GameObject candy;
    public GameObject candyBig;
    public GameObject candyLove;
    public GameObject candyLog;
    /// <summary>
    /// Position of the newest platform; every spawn steps from it, so the platforms stay joined
    /// into one path.
    /// </summary>
    private Vector3 lastPos;
    /// <summary>
    /// The template's x scale is used as the step for both the x and the z direction.
    /// </summary>
    private float size;
    public bool gameOver;

    // Use this for initialization
    void Start()
    {
        gameOver = false;
        lastPos = platform.transform.position;
        size = platform.transform.localScale.x;
        for (int i = 0; i < 20; i++)
        {
            SpawnPlatforms();
        }

    }

    public void StartSpawningPlatforms()
    {
        // The first spawn comes after 0.1 s, then one every 0.2 s, about five per second.
        InvokeRepeating("SpawnPlatforms", 0.1f, 0.2f);
    }

    // Update is called once per frame
    void Update()
    {
        if (gameOver)
        {
            CancelInvoke("SpawnPlatforms");
        }
    }

    private void SpawnPlatforms()
    {
        // The integer Range excludes its upper bound, so 0 to 2 steps along x and 3 to 5 along z,
        // an even split.
        int direction = Random.Range(0, 6);
        if (direction < 3)
        {
            SpawnX();
        }
        else if (direction >= 3)
        {
            SpawnZ();
        }
    }

    private int GetRandom()
    {
        // Draws 0 to 21 and maps it to 1 through 6 with weights 1, 5, 5, 5, 5 and 1 out of 22, so
        // the two end values 1 and 6 each come up 1 time in 22.
        int randomPointer = Random.Range(0, 22);
        int returnRand = 0;

        switch (randomPointer)
        {
            case 0:
                returnRand = 1;
                break;
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                returnRand = 2;
                break;
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                returnRand = 3;
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                returnRand = 4;
                break;
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
                returnRand = 5;
                break;
            case 21:
                returnRand = 6;
                break;
        }

        return returnRand;
    }

    private void SpawnX()
    {
        Vector3 pos = lastPos;
        pos.x += size;
        lastPos = pos;
        Instantiate(platform, pos, Quaternion.identity);

        // Modes 4 and 5 match no branch and leave the platform bare, so an x step places nothing
        // 10 times in 22; mode 6, a big candy, and mode 1, a love candy, are the rarest.
        int candymode = GetRandom();
        if (candymode == 2)
        {
            Instantiate(candy, new Vector3(pos.x, pos.y + 1f, pos.z), candy.transform.rotation);
        }
        else if (candymode == 3)
        {
            Instantiate(candyLog, new Vector3(pos.x, pos.y + 1f, pos.z), candyLog.transform.rotation);
        }
        else if (candymode == 6)
        {
            Instantiate(candyBig, new Vector3(pos.x, pos.y + 1f, pos.z), candyBig.transform.rotation);
        }
        else if (candymode == 1)
        {
            Instantiate(candyLove, new Vector3(pos.x, pos.y + 1f, pos.z), candyLove.transform.rotation);
        }
    }

    private void SpawnZ()
    {
        Vector3 pos = lastPos;
        pos.z += size;
        lastPos = pos;
        Instantiate(platform, pos, Quaternion.identity);

        // The upper bound is exclusive, giving 0 to 9: 1, 2 or 6 places a candy, 3, 4 or 7 a log,
        // 5 a big candy, 9 a love candy, and 0 or 8 leaves the platform bare.
        int candymode = Random.Range(0, 10);

        if ((candymode >= 1 && candymode < 3) || (candymode >= 6 && candymode < 7))
        {
            Instantiate(candy, new Vector3(pos.x, pos.y + 1f, pos.z), candy.transform.rotation);
        }
        else if ((candymode >= 3 && candymode < 5) || (candymode >= 7 && candymode < 8))
        {
            Instantiate(candyLog, new Vector3(pos.x, pos.y + 1f, pos.z), candyLog.transform.rotation);
        }
        else if (candymode == 5)
        {
            Instantiate(candyBig, new Vector3(pos.x, pos.y + 1f, pos.z), candyBig.transform.rotation);
        }
        else if (candymode == 9)
        {
            Instantiate(candyLove, new Vector3(pos.x, pos.y + 1f, pos.z), candyLove.transform.rotation);
        }
    }

}
