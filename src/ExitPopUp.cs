/*
 * Shows a tinted exit popup when Escape is pressed and hides the optional main-page buttons while
 * it is up. The Yes button quits the application. The No button clears the tint, hides the popup
 * and restores those buttons. The rate and more-fun buttons open the URL strings held in the
 * inspector fields, and every button plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{
    public GameObject ExitPopBg;
    public GameObject playOfMainPage;     // Assign Only When you Use This Panel
    public GameObject rateOfMainPage;     // Assign Only When you Use This Panel
    public GameObject moreFunOfMainPage;  // Assign Only When you Use This Panel
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;

    public string RateUs_Android;
    public string MoreFun_Android;
    public string RateUs_iOS;
    public string MoreFun_iOS;
	/// <summary>
	/// Random.Range with integer bounds excludes the upper bound, so every index from 0 to Length-1
	/// can be picked for the popup tint.
	/// </summary>
	public Color[] arrayOfColors = new Color[7];

	void Start ()
	{
        ExitPopBg.SetActive(false);
	}

	void Update () 
	{
        // GetKey is true on every frame the key is held, so the activeSelf check makes the popup
        // open only once rather than re-rolling its colour each frame.
        if (Input.GetKey(KeyCode.Escape) && !ExitPopBg.activeSelf)
        {
			ExitPopBg.GetComponent<Image> ().color = arrayOfColors [Random.Range (0, arrayOfColors.Length)];
            Debug.Log("Exit Button Pressed");
            ExitPopBg.SetActive(true);
            if (playOfMainPage != null)
            {
                playOfMainPage.SetActive(false);
            }
            if (rateOfMainPage != null)
            {
                rateOfMainPage.SetActive(false);
            }
            if (moreFunOfMainPage != null)
            {
                moreFunOfMainPage.SetActive(false);
            }
        }
	}

   

    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit();
    }

    public void NoButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        // Resets the random tint to white while the popup is hidden; Update picks a new colour the
        // next time it opens.
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
    }

    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        // Opens whatever address is stored in RateUs_Android, on whatever platform the game runs.
        Application.OpenURL(RateUs_Android);
    }
    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.OpenURL(MoreFun_Android);
    }
}
