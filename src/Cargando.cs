using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading scene: loads the level whose build index GameManager.restart or LevelButton.openLevel
/// left in GameManager.levelnum.
/// </summary>
public class Cargando : MonoBehaviour {
	void Start () {
		SceneManager.LoadSceneAsync (GameManager.levelnum);
	}
}
