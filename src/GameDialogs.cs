using UnityEngine;

/// <summary>
/// On the main camera: opens the level's failed and success dialogs.
/// </summary>
public class GameDialogs : MonoBehaviour {
	public GameObject DialogFailed;
	public GameObject DialogSuccess;

	public void Dia_Failed () {
		DialogFailed.SetActive(true);
	}

	public void Dia_Success () {
		DialogSuccess.SetActive(true);
	}
}
