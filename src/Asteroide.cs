/*
 * Gives each asteroid a random spin, heading, speed, size and sprite, and reapplies that velocity
 * every physics step. When it hits an object tagged Player, it destroys that object and reloads
 * the scene after three real seconds of sped-up time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Asteroide : MonoBehaviour {
  public Vector2 velocidade;
  public Sprite[] sprites;
  private Rigidbody2D _rb;

  // Start is called before the first frame update
  void Start() {
    _rb = GetComponent<Rigidbody2D>();

    _rb.angularVelocity = Random.Range(10f, 30f) * Mathf.Sign(Random.Range(-1f, 1f));

    // Only the magnitude of the inspector speed is kept: a speed of 4 becomes 2 to 4 units per
    // second in a random direction.
    velocidade = (Random.insideUnitCircle.normalized * velocidade.magnitude) * Random.Range(0.5f, 1f);

    transform.localScale = Vector3.one * Random.Range(1f, 3f);

    GetComponent<SpriteRenderer>().sprite = sprites[Random.Range(0, sprites.Length)];
  }

  void FixedUpdate() {
    _rb.velocity = velocidade;
  }

  // Disparado quando o asteroide colidir com alguma outra coisa
  void OnCollisionEnter2D(Collision2D hit) {
    if (hit.gameObject.CompareTag("Player")) {
      StartCoroutine(GameOver(hit.gameObject));
    }
  }
  IEnumerator GameOver(GameObject player) {
    Destroy(player);
    Time.timeScale = 6;
    yield return new WaitForSecondsRealtime(3f);
    Time.timeScale = 1;
    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
  }
}
