using UnityEngine;

/// <summary>
/// State kept across the scripts: where the scoop made its first delivery to the mixer.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager ();

	public Vector3 is_old_position;
}
