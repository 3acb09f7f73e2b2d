/*
 * Picks one of five skybox materials at random when the scene starts and sets it as the scene's
 * skybox.
 */
using UnityEngine;

public class weatherScript : MonoBehaviour {
    public Material skyOne, skyTwo, skyThree, skyFour, skyFive;
	// Use this for initialization
	void Start () {
        // With int bounds, Random.Range excludes the maximum, so randNum is 0 to 4, one per case;
        // for example, 0 selects skyFive.
        int randNum = Random.Range(0, 5);
        switch (randNum)
        {
            case 0:
                RenderSettings.skybox = skyFive;
                break;
            case 1:
                RenderSettings.skybox = skyFour;
                break;
            case 2:
                RenderSettings.skybox = skyThree;
                break;
            case 3:
                RenderSettings.skybox = skyTwo;
                break;
            case 4:
                RenderSettings.skybox = skyOne;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
