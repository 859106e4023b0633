/*
 * Runs a scripted building scene as a chain of coroutines. Each coroutine first switches off the
 * glow sprite and tk2dButton the player just used. It then plays animations, iTween moves,
 * particles and sounds over fixed waits, and most end by switching on the glow and button for the
 * next step. Scene objects are looked up by name with GameObject.Find on every use, while the
 * public GameObject fields are set outside this class and only toggled here. Coroutines used more
 * than once keep a counter that picks the branch, so forwardb's first press sends the Loader to x
 * 28.57 and its fourth to 31.43. Escape and Home both leave the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;


public class Main : MonoBehaviour
{

    
    /// <summary>
    /// The hand-offs below switch these objects on and off in pairs. Forw_func press 1 turns
    /// loader_btn off and miner_btn on, press 4 turns buldozer_btn on, buldozer_come swaps it for
    /// mixer_btn, and mix_go step 4 swaps mixer_btn back for loader_btn.
    /// </summary>
    public GameObject loader_btn;
    public GameObject miner_btn;
    /// <summary>
    /// Switched on by Miner_back as the miner drives off; nothing here switches it off again.
    /// </summary>
    public GameObject hide_pipe;
    public GameObject mixer_btn;
    /// <summary>
    /// Switched on in mix_go step 3, just before iron-frame is looked up by name.
    /// </summary>
    public GameObject iron_fram;
    /// <summary>
    /// Switched on in mix_go step 4, in the same frame as the Loader is placed at x -8.73.
    /// </summary>
    public GameObject loader_stones;
    public GameObject buldozer_btn;
    /// <summary>
    /// Both roads and hidebridge are switched on only in mix_go step 5.
    /// </summary>
    public GameObject roads;
    public GameObject hidebridge;

    /// <summary>
    /// Each counter records how many times its coroutine has run, and that number picks the
    /// branch to play. They start at 0 and are never reset, so each branch plays at most once per
    /// scene load. A press past the last handled value only increments the counter and does nothing
    /// else.
    /// </summary>
    int minerUpCount;
    int mixDownCount;
    int mixGoCount;
    int mixComeCount;
    int forwardCount;
    int upCount;
    int downCount;


    /// <summary>
    /// Sets up the first highlighted step by showing mGlow1 and enabling backwardb. loader_come
    /// begins by switching that same trio off again.
    /// </summary>
    void Start()
    {
        // Asks DorbeVan for a banner at the TopCenter position as soon as the scene starts.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        // The Animator and SpriteRenderer are always toggled together. A disabled SpriteRenderer
        // hides the glow and a disabled Animator freezes it, so both must change for a step to
        // appear or vanish.
        GameObject.Find("mGlow1").GetComponent<Animator>().enabled = true;
        GameObject.Find("mGlow1").GetComponent<SpriteRenderer>().enabled = true;
        // Enabling a button only at the end of the step before it, and disabling it first thing in
        // its own step, keeps a second press from starting another copy of a coroutine while one
        // runs. A second copy would advance the counters twice.
        GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = true;
    }

    void Update()
    {
        // Unity also reports the Android back key as Escape. This path loads build index 1
        // directly, without the banner removal, ad and LoadingScene hop that Home uses.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel(1);
    }

    /// <summary>
    /// Destroys b.g18, calls DorbeVan.ShowUnityAd, sets LoadingScene.SceneNumber to 0, then loads
    /// LoadingScene.
    /// </summary>
    void Home()
    {
        	
        Destroy(GameObject.Find("b.g18"));
        DorbeVan.ShowUnityAd();
        // The static value must be set before LoadScene, so it is already in place when
        // LoadingScene starts.
        LoadingScene.SceneNumber = 0;
		// Single mode unloads this scene, which stops every coroutine still running on this
		// component.
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
		
    }



    /// <summary>
    /// Drives the Loader to local x 21.32 over 3 s with load cleared, then offers upward through
    /// mGlow3.
    /// </summary>
    IEnumerator loader_come()
    {
        // If any name here is missing or inactive, GameObject.Find returns null and the chained
        // GetComponent call throws. That ends the coroutine partway and leaves the next button
        // disabled, so scene object names must match these strings exactly.
        GameObject.Find("mGlow1").GetComponent<Animator>().enabled = false;
        GameObject.Find("mGlow1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Loader").GetComponent<Animator>().enabled = true;
        // load is cleared here and set true in every Forw_func branch, so its value changes which
        // motion the Loader Animator plays.
        GameObject.Find("Loader").GetComponent<Animator>().SetBool("load", false);
        GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", 21.32f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
        // The 3 s wait matches the 3 s tween, so the animator and truck sound stop as the Loader
        // arrives.
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("Loader").GetComponent<Animator>().enabled = false;
        GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
        GameObject.Find("mGlow3").GetComponent<Animator>().enabled = true;
        GameObject.Find("mGlow3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("upward").GetComponent<tk2dButton>().enabled = true;
      
    }


    /// <summary>
    /// upCount 1 spreads the sand. upCount 2 only raises the arm and then hands off to forwardb.
    /// </summary>
    IEnumerator Up_func()
    {
        upCount++;
        // Branch 1 ends by offering downword. Branch 2 ends by offering forwardb instead.
        if (upCount == 1)
        {
            GameObject.Find("mGlow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = true;
            // load2 is cleared here in both branches and set true in both Down_func branches.
            GameObject.Find("loader1-back").GetComponent<Animator>().SetBool("load2", false);           
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            // The 2.1 s wait lets the loader1-back animation finish before its Animator is
            // switched off and the sand starts to move.
            yield return new WaitForSeconds(2.1f);
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = false;
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("mud_particle").GetComponent<ParticleSystem>().Play ();
            // loadersand and loadersand2 shrink to zero over 4 s, emptying them. 0.5 s later,
            // sand-in-sea (2) grows to scale 1 over 5 s.
            iTween.ScaleTo(GameObject.Find("loadersand"), iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 4.0f));
            iTween.ScaleTo(GameObject.Find("loadersand2"), iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 4.0f));
            GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
            iTween.ScaleTo(GameObject.Find("sand-in-sea (2)"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 5.0f));
            GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
            // The 5 s wait matches the 5 s growth of sand-in-sea (2). mud_particle therefore stops
            // and downword appears only once that sand is fully shown, 7.6 s after the press (2.1
            // + 0.5 + 5).
            yield return new WaitForSeconds(5f);
            GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
            GameObject.Find("mud_particle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
            GameObject.Find("mGlow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("mGlow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("downword").GetComponent<tk2dButton>().enabled = true;
        }
        if (upCount == 2)
        {
            // Same arm motion and 2.1 s wait as branch 1, but with no sand, particles or voice
            // clip.
            GameObject.Find("mGlow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = true;
            GameObject.Find("loader1-back").GetComponent<Animator>().SetBool("load2", false);
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(2.1f);
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = false;
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = true;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = true;
        }

    }


    /// <summary>
    /// Both branches are identical. downCount only counts presses, and either press leads on to
    /// forwardb.
    /// </summary>
    IEnumerator Down_func()
    {
        downCount++;
        if (downCount == 1)
        {
            // Both branches leave the loader1-back Animator enabled after the wait, unlike
            // Up_func, which switches it off.
            GameObject.Find("mGlow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("downword").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = true;
            GameObject.Find("loader1-back").GetComponent<Animator>().SetBool("load2", true);
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            // The 2 s wait matches the machine sound to the arm motion before forwardb is offered.
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = true;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = true;

        }
        if (downCount == 2)
        {
            GameObject.Find("mGlow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("downword").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("loader1-back").GetComponent<Animator>().enabled = true;
            GameObject.Find("loader1-back").GetComponent<Animator>().SetBool("load2", true);
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = true;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = true;
        }
    }



    /// <summary>
    /// forwardCount picks where the loader goes: 1 to x 28.57 and then hand-off to the miner, 2 back
    /// to 4.17, 3 a 20 s carry of stones to 21.34, 4 exit to 31.43 and hand-off to the bulldozer.
    /// </summary>
    IEnumerator Forw_func()
    {

        forwardCount++;
        if (forwardCount == 1)
        {
            
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = false;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = false;
            // Every branch starts by switching off mix-glow-for and forwardb. Each then ends by
            // offering a different button: minerforw, upward, downword or bul_b.
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("load", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // The 3 s wait below covers this 3 s linear move.
            iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", 28.57f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("Loader").GetComponent<Animator>().enabled = false;
            // No wait follows this 3 s camera pan, so it is still moving when miner_btn appears
            // and minerforw is offered.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            // The loader controls are switched off and the miner's switched on in the same frame.
            loader_btn.SetActive(false);
            miner_btn.SetActive(true);
            GameObject.Find("Glow2").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = true;
        }
        if (forwardCount == 2)
        {
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = false;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("load", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // Drives the Loader back to x 4.17 over 3 s, then offers upward again, which Up_func
            // handles with its second branch.
            iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", 4.17f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("Loader").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("mGlow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("upward").GetComponent<tk2dButton>().enabled = true;
        }

        if (forwardCount == 3)
        {
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = false;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("load", true);
            // stone_part and AppearStones run for the whole carry and are stopped together after
            // the wait.
            GameObject.Find("stone_part").GetComponent<ParticleSystem>().Play();
            GameObject.Find("AppearStones").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // The Loader takes 20 s to reach x 21.34 while the camera pans to 19 over 22 s.
            iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", 21.34f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 20.0f));
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 19.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 22.0f));
            // The 21 s wait ends 1 s after the Loader arrives but about 1 s before the camera pan
            // finishes, so downword is offered while the view is still moving.
            yield return new WaitForSeconds(21.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("Loader").GetComponent<Animator>().enabled = false;
            GameObject.Find("stone_part").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("AppearStones").GetComponent<Animator>().enabled = false;
            GameObject.Find("mGlow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("mGlow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("downword").GetComponent<tk2dButton>().enabled = true;
        }

        if (forwardCount == 4)
        {
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = false;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("load", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // Drives the Loader on to x 31.43 over 3 s.
            iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", 31.43f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("Loader").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            // Turning buldozer_btn on and loader_btn off hands control to the bulldozer, whose
            // first step is offered through bulglow and bul_b.
            buldozer_btn.SetActive(true);
            loader_btn.SetActive(false);
            GameObject.Find("bulglow").GetComponent<Animator>().enabled = true;
            GameObject.Find("bulglow").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bul_b").GetComponent<tk2dButton>().enabled = true;
        }
    }


    /// <summary>
    /// Drives the buildozer object to local x -8.07 over 20 s with the crane sound. It then swaps
    /// buldozer_btn for mixer_btn, places the mixer at local (21.77, 0.64) and pans the camera to
    /// 19 before offering mixbackw.
    /// </summary>
    IEnumerator buldozer_come()
    {
        GameObject.Find("bulglow").GetComponent<Animator>().enabled = false;
        GameObject.Find("bulglow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("bul_b").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("buildozer").GetComponent<Animator>().enabled = true;
        GameObject.Find("crane").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("buildozer"), iTween.Hash("X", -8.07f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 20.0f));
        // This 21 s pan to 0 is still running when the 20 s wait ends and the next pan to 19 is
        // started on the same camera.
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 21.0f));
        yield return new WaitForSeconds(20.0f);
        GameObject.Find("crane").GetComponent<AudioSource>().Stop();
        GameObject.Find("buildozer").GetComponent<Animator>().enabled = false;
        buldozer_btn.SetActive(false);
        mixer_btn.SetActive(true);
        // The 1 s mixer move and 3 s camera pan start together. The 3 s wait covers the longer
        // one, so mixglow2 and mixbackw appear after both end.
        iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 21.77f, "y", 0.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 19.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("mixglow2").GetComponent<Animator>().enabled = true;
        GameObject.Find("mixglow2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("mixbackw").GetComponent<tk2dButton>().enabled = true;
    }




    /// <summary>
    /// Moves the miner to local x -1.01 over 3 s with the crane sound, then offers minerupward
    /// through Glow3.
    /// </summary>
    IEnumerator Miner_come()
    {
        GameObject.Find("Glow2").GetComponent<Animator>().enabled = false;
        GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("crane").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -1.01f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("crane").GetComponent<AudioSource>().Stop();
        GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
        GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;

    }


    /// <summary>
    /// minerUpCount 1 digs with the min flag set on the Loader animator, then backs the miner to
    /// -0.63 and re-offers the same button. minerUpCount 2 digs again with min cleared and hands off
    /// to backwardb.
    /// </summary>
    IEnumerator miner_Up()
    {
        minerUpCount++;
        // Branch 1 takes 5.8 s in all (1 + 1.2 + 0.6 + 1 + 1 + 1) before minerupward is offered
        // again.
        if (minerUpCount == 1)
        {
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;
            // The 1 s pause comes after the button is disabled, so nothing shows for a moment
            // before the dig starts.
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("min", true);
            yield return new WaitForSeconds(1.2f);
            // minp is played 1.2 s into the dig and stopped 0.6 s later.
            GameObject.Find("minp").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.6f);
            GameObject.Find("minp").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("miner").GetComponent<Animator>().enabled = false;
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            // Backs the miner from x -1.01 to -0.63 over 1 s. The 1 s wait after it lets the move
            // finish before the crane sound stops and the button returns.
            iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -0.63f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
            GameObject.Find("miner").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }

        if (minerUpCount == 2)
        {
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("Loader").GetComponent<Animator>().SetBool("min", false);
            yield return new WaitForSeconds(1.2f);
            GameObject.Find("minp").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.6f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minp").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(1.2f);
            GameObject.Find("miner").GetComponent<Animator>().enabled = false;
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("minGlow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = true;
            // backwardb is also enabled by Start, here paired with minGlow1 instead of mGlow1.
            GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = true;
        }


    }


    /// <summary>
    /// Sends the miner off to local x -10.23 over 2 s and swaps miner_btn for hide_pipe. After 1 s
    /// it stops the crane and pans the camera to 2.15; at 2 s it slides P1 to 9.34 and shows
    /// indi-1. No tk2dButton is enabled here.
    /// </summary>
    IEnumerator Miner_back()
    {
        GameObject.Find("minGlow1").GetComponent<Animator>().enabled = false;
        GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("crane").GetComponent<AudioSource>().Play();
        // miner_btn is switched off at once, while this 2 s move has only just begun.
        iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -10.23f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
        miner_btn.SetActive(false);
        hide_pipe.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("crane").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2.15f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));

        yield return new WaitForSeconds(1.0f);

        // A spring ease overshoots and then settles at x 9.34 within the 1 s.
        iTween.MoveTo(GameObject.Find("P1"), iTween.Hash("X", 9.34f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1.0f));
        GameObject.Find("drag").GetComponent<AudioSource>().Play();
        GameObject.Find("indi-1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indi-1").GetComponent<Animator>().enabled = true;
    }

    
//mix code

    IEnumerator mix_come()
    {
        // Press 1 moves the mixer to local (20.97, 0.85) over 3 s, pans the camera to 6.8 over 2
        // s, then offers mixdown. Presses 2 and 3 offer mixforw instead.
        mixComeCount++;
        if (mixComeCount == 1)
        {
            GameObject.Find("mixglow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixbackw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("mixer").GetComponent<Animator>().enabled = true;
            // mix is cleared on the mixer Animator; nothing in this class sets it true.
            GameObject.Find("mixer").GetComponent<Animator>().SetBool("mix", false);
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 20.97f, "y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            GameObject.Find("mixer").GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 6.8f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = true;
        }
        // Press 2 runs mix-cement for the pour. After 2 s, the camera pans to 0 over 15 s while
        // cement-layer-copy-4 (2) grows to scale 1 over the same 15 s, so the wait ends as both
        // finish.
        if (mixComeCount == 2)
        {
            GameObject.Find("mixglow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixbackw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("mix-cement").GetComponent<ParticleSystem>().Play();
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(2.0f);
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 15.0f));
            iTween.ScaleTo(GameObject.Find("cement-layer-copy-4 (2)"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 15.0f));
            yield return new WaitForSeconds(15.0f);
      
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = true;
        }
        // Press 3 starts its tweens 2 s in and offers mixforw 12 s later. At that point the 13 s
        // camera pan has 1 s left, road-without-paint has 3 s left of its 15 s, and the 50 s
        // scales of the cement layer and iron-frame run on for about 38 s more.
        if (mixComeCount == 3)
        {
            GameObject.Find("mixglow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixbackw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("mix-cement").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2.0f);
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 13.0f));
            iTween.ScaleTo(GameObject.Find("road-without-paint"), iTween.Hash("x", 1.207196f, "y", 1.190173f, "easetype", iTween.EaseType.linear, "time", 15.0f));
            iTween.ScaleTo(GameObject.Find("cement-layer-copy-4 (2)"), iTween.Hash("x", 0.8859394f, "y", 0.6993007f, "easetype", iTween.EaseType.linear, "time", 50.0f));
            iTween.ScaleTo(GameObject.Find("iron-frame"), iTween.Hash("x", 0.8965622f, "y", 0.336293f, "easetype", iTween.EaseType.linear, "time", 50.0f));
            // hide-ironfram's sprite is hidden in the same frame that iron-frame begins to scale.
            GameObject.Find("hide-ironfram").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(12.0f);

            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = true;

            
        }
    }


    /// <summary>
    /// Each of the three presses waits 1 s, then runs one particle system with the water tap sound
    /// for 3 s and offers mixforw. The branches differ only in using mixpart1, mixpart2 or
    /// mixpart3.
    /// </summary>
    IEnumerator mix_down()
    {

        mixDownCount++;
        if (mixDownCount == 1)
        {
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = false;
            // The 1 s pause sits between disabling mixdown and starting the pour.
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("mixpart1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water tap").GetComponent<AudioSource>().Play();
            // The pour lasts 3 s, so each press takes 4 s from press to mixforw.
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("water tap").GetComponent<AudioSource>().Stop();
            GameObject.Find("mixpart1").GetComponent<ParticleSystem>().Stop();


            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = true;
        }
        if (mixDownCount == 2)
        {
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("mixpart2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water tap").GetComponent<AudioSource>().Play();          
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("mixpart2").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water tap").GetComponent<AudioSource>().Stop();

            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = true;
        }

        if (mixDownCount == 3)
        {
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("mixpart3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water tap").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("mixpart3").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water tap").GetComponent<AudioSource>().Stop();
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = true;
        }

    }


    /// <summary>
    /// mixGoCount moves the mixer in stages along x: 24.81, then 28.65, then 41.89 and 42.45. Step 4
    /// gives control back to the loader, and step 5 finishes the road and shows the bridge.
    /// </summary>
    IEnumerator mix_go()
    {
        mixGoCount++;
        if (mixGoCount == 1)
        {
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            // The 2 s camera pan and 3 s mixer move start together, and the 3 s wait covers both
            // before mixdown is offered.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 11.16f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 24.81f,"y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
        }
        if (mixGoCount == 2)
        {
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 15.07f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 28.65f, "y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            GameObject.Find("mixglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mixdown").GetComponent<tk2dButton>().enabled = true;
        }

        // Step 3 stops mix-cement and starts a 3 s mixer move to x 41.89. After 1 s it stops the
        // crane, pans the camera to 9.35, shows iron-frame moving to local (9.81, 1.13) and lights
        // indi-4. It enables no button, so mixforw stays off when it ends.
        if (mixGoCount == 3)
        {
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            GameObject.Find("mix-cement").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 41.89f, "y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 9.35f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            // GameObject.Find skips inactive objects, so this activation has to stay ahead of the
            // iron-frame lookup on the next line.
            iron_fram.SetActive(true);
            iTween.MoveTo(GameObject.Find("iron-frame"), iTween.Hash("x", 9.81f, "y", 1.13f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            GameObject.Find("indi-4").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-4").GetComponent<SpriteRenderer>().enabled = true;

        }

        // Step 4 has no wait, so everything here happens in one frame while the mixer and camera
        // tweens play out.
        if (mixGoCount == 4)
        {
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("mix-cement").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 42.45f, "y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            GameObject.Find("crane").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));          
            mixer_btn.SetActive(false);
            loader_btn.SetActive(true);
            // A 0 s tween puts the Loader at x -8.73 with no visible travel, ready for forwardb's
            // next press.
            iTween.MoveTo(GameObject.Find("Loader"), iTween.Hash("X", -8.73f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 0.0f));
            loader_stones.SetActive(true);
            GameObject.Find("mix-glow-for").GetComponent<Animator>().enabled = true;
            GameObject.Find("mix-glow-for").GetComponent<SpriteRenderer>().enabled = true;
            // Offering forwardb hands control back to Forw_func, whose counter continues from its
            // last value.
            GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = true;

        }

        if (mixGoCount == 5)
        {
            GameObject.Find("mixglow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mixglow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixforw").GetComponent<tk2dButton>().enabled = false;
            // Step 5 repeats the target of step 4's mixer move, x 42.45.
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X", 42.45f, "y", 0.85f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(2.0f);
            // paint-brush starts 2 s in. The cement layer is hidden in the same frame, the camera
            // pan to 19 starts 0.5 s later, and the finale below runs at 7.5 s, 1 s after that 4 s
            // pan ends.
            GameObject.Find("paint-brush").GetComponent<Animator>().enabled = true;
            GameObject.Find("cement-layer-copy-4 (2)").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 19.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 4.0f));
            yield return new WaitForSeconds(5f);
            
            // GameObject.Find sees only active objects, so any of the names below that sit under
            // roads or hidebridge resolve only because these activations come first.
            roads.SetActive(true);

            GameObject.Find("road-without-paint").GetComponent<SpriteRenderer>().enabled = false;
            // The unpainted road and the object named 1 are hidden as roads appears.
            GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("indi-6").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-6").GetComponent<SpriteRenderer>().enabled = true;
            hidebridge.SetActive(true);
            // bb1 springs to local (-11.69, 0.54) over 1 s once hidebridge is active.
            iTween.MoveTo(GameObject.Find("bb1"), iTween.Hash("x", -11.69f, "y", 0.54f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1.0f));
            // All four star particle systems start in the same frame.
            GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("star4").GetComponent<ParticleSystem>().Play();
            // Six road-paint sprites, numbered 5 to 10, are hidden in this final step, and no
            // button is enabled afterwards.
            GameObject.Find("road-paint (5)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("road-paint (6)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("road-paint (7)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("road-paint (8)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("road-paint (9)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("road-paint (10)").GetComponent<SpriteRenderer>().enabled = false;

        }

    }
}
