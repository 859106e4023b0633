/*
 * Sets up the welding scene: on start it shows a bottom banner, reveals the first shadow target
 * and springs dragrod1 into place with a drag sound, and Escape loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class WeldingMain : MonoBehaviour {

	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find("shadow1").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo (GameObject.Find("dragrod1"), iTween.Hash("x",-4.520f ,"y",0.250f,"easetype", iTween.EaseType.spring,"time",1.0f,"islocal",true));
		GameObject.Find("drag").GetComponent<AudioSource>().Play();
		
	}
	
	void Update () 

	{
		if(	Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}

	}

	/// <summary>
	/// Enables the Next-b animator and waits one second before setting LoadingScene.SceneNumber to
	/// 6 and loading LoadingScene.
	/// </summary>
	IEnumerator Nextfun()
	{
		GameObject.Find("Next-b").GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(1);
		LoadingScene.SceneNumber = 6;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}


}
