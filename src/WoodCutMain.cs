/*
 * Runs the final truck-loading steps of a sawing scene and, from one of its coroutines, moves on
 * to the next scene. Start shows a banner, slides the saw into view and then reveals the first
 * indicator. back_func and forw_btn drive truck2 to a series of positions with iTween. After each
 * drive they enable one wood piece's collider and one indicator. forw_btn uses the count field to
 * pick its stage, so its first, second and third runs each do a different drive. Each of these
 * methods is an iterator, so its body runs only when it is started as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WoodCutMain : MonoBehaviour {
    /// <summary>
    /// The three wood pieces whose BoxColliders are switched on one at a time, one by back_func and
    /// two by forw_btn; all three are later reparented together.
    /// </summary>
    public GameObject wood1, wood2,wood3;
    /// <summary>
    /// Counts forw_btn runs; it starts at zero and is never reset, so runs after the third match no
    /// branch and do nothing.
    /// </summary>
    int count;
    public GameObject indi10;
    // Use this for initialization
    IEnumerator Start () {
        // Start returns IEnumerator, so Unity runs it as a coroutine, and the one-second wait
        // below delays only this method.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);
        iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 1.76f, "y", -1.11f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));
        GameObject.Find("drag").GetComponent<AudioSource>().Play();
        // Matches the saw tween's 1 s duration, so indi-1 appears once the saw has arrived.
        yield return new WaitForSeconds(1f);
        GameObject.Find("indi-1").GetComponent<Animator>().enabled = true;
        GameObject.Find("indi-1").GetComponent<SpriteRenderer>().enabled = true;

    }
	IEnumerator Next_fun()
    {
        GameObject.Find("Next-b").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        // SceneNumber is set before LoadingScene loads, so that scene can read it.
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }
    void Update()
    {
       

        // Escape is polled every frame, so pressing it at any point, even mid-tween, leaves for
        // build index 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
    /// <summary>
    /// Drives truck2 left to x -4.34 with the animator's "cut" flag set true, then hands control to
    /// wood1's collider and indi-7. It first disables backbtn and its glow so this cannot be
    /// started again while the truck moves.
    /// </summary>
    IEnumerator back_func()
    {
        GameObject.Find("fglow").GetComponent<Animator>().enabled = false;
        GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("backbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
        GameObject.Find("truck2").GetComponent<Animator>().SetBool("cut", true);
        GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("X", -4.34f, "y", -1.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 5f));
        // Waits the full 5 s tween time before stopping the animator and sound, so the truck is at
        // rest when wood1 becomes active.
        yield return new WaitForSeconds(5f);
        GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
        GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
        wood1.GetComponent<BoxCollider>().enabled = true;
        
        GameObject.Find("indi-7").GetComponent<Animator>().enabled = true;
        GameObject.Find("indi-7").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Each run advances one stage, moving truck2 to x 0.35, then 3.74, then 13.14, with "cut"
    /// false. It disables forwardbtn and bglow at the start of every stage.
    /// </summary>
    IEnumerator forw_btn()
    {
        count += 1;
        if (count == 1)
        {
            GameObject.Find("bglow").GetComponent<Animator>().enabled = false;
            GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck2").GetComponent<Animator>().SetBool("cut", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("X", 0.35f, "y", -1.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
            yield return new WaitForSeconds(3f);
            GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            wood2.GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-8").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-8").GetComponent<SpriteRenderer>().enabled = true;

        }
       
       
        if (count == 2)
        {
            GameObject.Find("bglow").GetComponent<Animator>().enabled = false;
            GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck2").GetComponent<Animator>().SetBool("cut", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // From the second stage on, the camera pans with the truck, to x 8.12 here and to
            // 17.78 in stage three, over the same 3 s.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",8.12f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
            iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("X", 3.74f, "y", -1.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));

            yield return new WaitForSeconds(3f);
            GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            wood3.GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-9").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-9").GetComponent<SpriteRenderer>().enabled = true;

        }
        if (count == 3)
        {
            // Only the last stage turns off truck2's own collider before driving it off.
            GameObject.Find("truck2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bglow").GetComponent<Animator>().enabled = false;
            GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck2").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck2").GetComponent<Animator>().SetBool("cut", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 17.78f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
            iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("X", 13.14f, "y", -1.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));


            yield return new WaitForSeconds(3f);
            GameObject.Find("truck2").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            // Once the truck stops, all three wood pieces move under Cutting_trees, so they stop
            // following whatever parent they had until now.
            wood1.transform.parent = GameObject.Find("Cutting_trees").transform;
            wood2.transform.parent = GameObject.Find("Cutting_trees").transform;
            wood3.transform.parent = GameObject.Find("Cutting_trees").transform;
            // Only wood1 gets a Drag component here, which makes it the piece the next step acts
            // on, marked by indi-10.
            wood1.AddComponent<Drag>();
            GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indi-10").GetComponent<Animator>().enabled = true;
        }
    }
}
