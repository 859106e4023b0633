/*
 * Main menu: it shows a top-center banner on start and stops the "play" animation after three
 * seconds. Its handlers start the game through LoadingScene or open store pages in the browser.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainScene : MonoBehaviour {
    // Use this for initialization
    IEnumerator Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.AdPosition_TopCenter);
        yield return new WaitForSeconds(3f);
        GameObject.Find("play").GetComponent<Animator>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Play_btn()
    {
            // Set before LoadScene so the value is already in place when LoadingScene starts.
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene");
    }
    void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.bridge.builder.repair.game");
    }
    void MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games");

    }

}
