using UnityEngine;

public class Nave03 : MonoBehaviour {
  public float forcaFoguete;
  public float interpolacaoRotacao;
  Vector3 _direcaoDesejada;
  Rigidbody2D _rb;

  // Start is called before the first frame update
  void Start() {
    _rb = GetComponent<Rigidbody2D>();
  }

  // Update is called once per frame
  void Update() {
    var mousePosicao = Input.mousePosition;
    mousePosicao.z = 0;
    // Only x and y of this point are used for the direction.
    var mouseWorldPosition = Camera.main.ScreenToWorldPoint(mousePosicao);

    _direcaoDesejada = mouseWorldPosition - transform.position;
  }

  void FixedUpdate() {
    // Rotacionar a nave na direcao do cursor do mouse
    transform.up = Vector2.Lerp(transform.up, _direcaoDesejada, Time.fixedDeltaTime * interpolacaoRotacao);

    if (Input.GetButton("Fire1")) {
      _rb.AddForce(transform.up * forcaFoguete, ForceMode2D.Impulse);
    }
  }
}
