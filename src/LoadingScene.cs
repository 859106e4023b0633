using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading scene between levels. Every Next button sets SceneNumber, then opens this scene,
/// which opens the build index that SceneNumber names.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		SceneManager.LoadScene (SceneNumber);
	}
}
