/*
 * Controls the rod-loading scene. On start it shows a bottom banner and lights the forward glow,
 * and Escape loads build index 1. Forward_fun counts its calls: the first drives the truck in over
 * three seconds and enables the shutter, and the second drives it out and bounces in "Next-b".
 * shutter_func opens the shutter and sends rod (0) to the truck; IronRodCollide then takes over
 * and turns "forw" back on once five rods are loaded. Nextfun plays the Next animation, then loads
 * LoadingScene with SceneNumber 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ironrodMain : MonoBehaviour
{
    /// <summary>
    /// Number of Forward_fun calls; only 1 and 2 do anything, and later calls just raise it.
    /// </summary>
    int count;
    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.AdPosition_BottomCenter);
        GameObject.Find("fglow").GetComponent<Animator>().enabled = true;
        GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
    IEnumerator Forward_fun()
    {
        // Raised before the checks, so the first call sees 1 and the second sees 2.
        count++;
        if (count == 1)
        {
            GameObject.Find("fglow").GetComponent<Animator>().enabled = false;
            GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = false;
            // Disabled here so a second press cannot start step 2 mid-drive. IronRodCollide turns
            // it back on after all five rods.
            GameObject.Find("forw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();

            GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
            // tobj moves for three seconds while truck2's Animator plays. The wait below matches
            // that time, so the animation stops as the move ends.
            iTween.MoveTo(GameObject.Find("tobj"), iTween.Hash("X", 4.81f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
            yield return new WaitForSeconds(3f);
            GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
            GameObject.Find("shutter").GetComponent<tk2dButton>().enabled = true;

            GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indicator1").GetComponent<Animator>().enabled = true;

            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
        }
        if (count == 2)
        {

            GameObject.Find("fglow").GetComponent<Animator>().enabled = false;
            GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // Moves tobj to local x -11 to drive the truck back out, mirroring step 1.
            iTween.MoveTo(GameObject.Find("tobj"), iTween.Hash("X", -11.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
            GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3f);
            GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("Next-b"), iTween.Hash("X", 4.08f, "y", 3.18f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1f));
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();


        }
    }
    IEnumerator shutter_func()
    {
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("indicator1").GetComponent<Animator>().enabled = false;
        GameObject.Find("shutter").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("shutter"), iTween.Hash("y", 0.2f, "easetype", iTween.EaseType.linear, "time", 1f));

        yield return new WaitForSeconds(1f);
        // Only rod (0) is made collidable here; the other rods are enabled one by one from
        // IronRodCollide.
        GameObject.Find("iron-rod (0)").GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("iron-rod (0)"), iTween.Hash("x", 3.106f, "y", -1.415f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
        iTween.RotateTo(GameObject.Find("iron-rod (0)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
        iTween.ScaleTo(GameObject.Find("iron-rod (0)"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
        yield return new WaitForSeconds(1f);
        // Set after the one-second tweens so the rod draws above the rest once it is in place.
        GameObject.Find("iron-rod (0)").GetComponent<SpriteRenderer>().sortingOrder = 10;
    }
    IEnumerator Nextfun()
    {
        GameObject.Find("Next-b").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        // Set before loading so the value is there when LoadingScene starts.
        LoadingScene.SceneNumber = 5;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
