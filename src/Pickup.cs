using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pickup : MonoBehaviour {

  // Start is called before the first frame update
  void Start() {
    // Define uma posição aleatória
    transform.position = Random.insideUnitCircle * 6.5f;
  }

  // Update is called once per frame
  void Update() {
    transform.Rotate(0, 0, 40 * Time.deltaTime);
  }

  private void OnTriggerEnter2D(Collider2D outro) {
    // Verifica se o que colidiu era o Player
    if (outro.gameObject.CompareTag("Player")) {
      // The collider is switched off first, so further triggers during the wait add no extra
      // score.
      StartCoroutine(Reset());
    }
  }

  IEnumerator Reset() {
    // Desliga a colisão
    gameObject.GetComponent<CircleCollider2D>().enabled = false;
    // Desliga a aparência
    gameObject.GetComponent<SpriteRenderer>().enabled = false;

    // Altera a posção
    transform.position = Random.insideUnitCircle * 6.5f;

    // Aumenta o placar
    FindObjectOfType<Jogo>().AumentarPlacar();

    // Scaled time, so this wait gets shorter while the time scale is raised.
    yield return new WaitForSeconds(Random.Range(1.5f, 4f));

    // Liga a colisão
    gameObject.GetComponent<CircleCollider2D>().enabled = true;
    // Liga a aparência
    gameObject.GetComponent<SpriteRenderer>().enabled = true;

    // Instancia um novo asteroide
    Instantiate(Resources.Load<Asteroide>("Asteroide"), new Vector3(0, Random.Range(-60f, 60f)), Quaternion.identity);
  }
}
