/*
 * Keeps this object trailing whichever of six player objects the saved "playerno" preference
 * selects. Awake activates that one object and records its offset from this object. Each frame,
 * until gameOver is set, Follow eases this object toward the target's position minus that offset,
 * so the starting spacing is kept.
 */
using UnityEngine;

public class FollowMio : MonoBehaviour
{
    private int playerNo;
    public GameObject mio;
    public GameObject mio2;
    public GameObject mio3;
    public GameObject mio4;
    public GameObject mio5;
    public GameObject mio6;

    private Vector3 offset;
    public float rateofChange;
    public bool gameOver;

    void Awake()
    {
        // GetInt returns 0 when the key is missing, so the first object is chosen by default;
        // values outside 0 to 5 activate nothing and leave offset at zero.
        playerNo = PlayerPrefs.GetInt("playerno");
        if (playerNo == 0)
        {
            mio.SetActive(true);
            offset = mio.transform.position - transform.position;
        }

        else if (playerNo == 1)
        {
            mio2.SetActive(true);
            offset = mio2.transform.position - transform.position;
        }

        else if (playerNo == 2)
        {
            mio3.SetActive(true);
            offset = mio3.transform.position - transform.position;
        }

        else if (playerNo == 3)
        {
            mio4.SetActive(true);
            offset = mio4.transform.position - transform.position;
        }

        else if (playerNo == 4)
        {
            mio5.SetActive(true);
            offset = mio5.transform.position - transform.position;
        }

        else if (playerNo == 5)
        {
            mio6.SetActive(true);
            offset = mio6.transform.position - transform.position;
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
        if (!gameOver)
        {
            Follow();
        }
    }

    private void Follow()
    {
        Vector3 newPos = transform.position;
        // Stays the zero vector if playerNo matches no branch, so the object then eases toward the
        // world origin.
        Vector3 endPos = new Vector3();

        if (playerNo == 0)
        {
            endPos = mio.transform.position - offset;
        }

        else if (playerNo == 1)
        {
            endPos = mio2.transform.position - offset;
        }

        else if (playerNo == 2)
        {
            endPos = mio3.transform.position - offset;
        }

        else if (playerNo == 3)
        {
            endPos = mio4.transform.position - offset;
        }

        else if (playerNo == 4)
        {
            endPos = mio5.transform.position - offset;
        }

        else if (playerNo == 5)
        {
            endPos = mio6.transform.position - offset;
        }

        // Each frame this moves the fraction rateofChange * deltaTime of the remaining distance;
        // for example 5 * 0.02 gives 0.1, closing 10% of the gap, and Lerp clamps any fraction
        // above 1 to a full jump.
        newPos = Vector3.Lerp(newPos, endPos, rateofChange * Time.deltaTime);
        transform.position = newPos;
    }
}
