/*
 * Tracks the score shown in the UI text and resets time scale and the random seed on load. Escape
 * quits, and keys 1 to 3 load scenes by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Jogo : MonoBehaviour {
  int placar;
  public Text placarTxt;

  private void Awake() {
    Time.timeScale = 1;
    Random.InitState((int)Time.realtimeSinceStartup);
    placar = 0;
    placarTxt.text = "score: 0";
  }

  void Update() {
    if (Input.GetKeyUp(KeyCode.Escape)) {
      Application.Quit();
    }
    if (Input.GetKeyUp(KeyCode.Alpha1)) {
      SceneManager.LoadScene(0);
    }
    if (Input.GetKeyUp(KeyCode.Alpha2)) {
      SceneManager.LoadScene(1);
    }
    if (Input.GetKeyUp(KeyCode.Alpha3)) {
      SceneManager.LoadScene(2);
    }
  }

  /// <summary>
  /// Pickup calls this once for each collection.
  /// </summary>
  public void AumentarPlacar() {
    placar++;
    placarTxt.text = "score: " + placar;
  }
}
