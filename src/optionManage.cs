/*
 * Turns an AudioSource on or off from a button and stores the choice under "sound_on" (1 on, 0
 * off, on by default). Start applies the stored value; Soundoff flips it using the parity of a
 * press counter and applies it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class optionManage : MonoBehaviour
{    
    /// <summary>
    /// Odd means off and even means on. Starting at 0 with sound on, the first press makes it 1
    /// (off) and the second makes it 2 (on).
    /// </summary>
    private int count;     
    public Button soundButton;

    public Sprite soundOn;
    public Sprite soundOff;

    public AudioSource sound;

    void Start()
    {
        // Replaces any Inspector value with the AudioSource on this GameObject, so one must be
        // attached here.
        sound = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("sound_on", 1) == 0)
        {
            // Setting 1 when the saved state is off lets the next press reach 2 and turn sound
            // back on.
            count = 1;
            sound.Stop();
            soundButton.image.overrideSprite = soundOff;
        }
        else if (PlayerPrefs.GetInt("sound_on", 1) == 1)
        {
            sound.Play();
            soundButton.image.overrideSprite = soundOn;
        }        
    }

    void Update()
    {
        
    }

    public void Soundoff()
    {
        count++;

        if (count % 2 == 0)
        {
            PlayerPrefs.SetInt("sound_on", 1);            
        }
        else
        {
            PlayerPrefs.SetInt("sound_on", 0);            
        }

        // The stored value is read back so that Start and Soundoff set the sound and sprite in the
        // same way.
        if (PlayerPrefs.GetInt("sound_on", 1) == 0)
        {
            sound.Stop();
            soundButton.image.overrideSprite = soundOff;
        }
        else if (PlayerPrefs.GetInt("sound_on", 1) == 1)
        {
            sound.Play();
            soundButton.image.overrideSprite = soundOn;
        }        
    }
}
