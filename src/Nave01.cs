using UnityEngine;

public class Nave01 : MonoBehaviour {
  Vector3 _input;
  Rigidbody2D _rb;
  public float maxVelocidade;

  // Start is called before the first frame update
  void Start() {
    _rb = GetComponent<Rigidbody2D>();
  }

  // Update is called once per frame
  void Update() {
    // Captura a entrada do usuario
    _input = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
  }

  void FixedUpdate() {
    // Movimentar
    _rb.velocity = _input * maxVelocidade;
    // A square of 0.01 means an input length of 0.1; below it the ship keeps its last facing
    // instead of using a zero direction.
    if (_input.sqrMagnitude >= 0.01f) {
      // atualiza a rotation
      transform.up = _rb.velocity.normalized;
    }
  }
}
