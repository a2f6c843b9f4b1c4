using UnityEngine;

public class Nave02 : MonoBehaviour {
  public float forcaFoguete;
  public float velocidadeRotacao;
  Vector3 _input;
  Rigidbody2D _rb;

  // Start is called before the first frame update
  void Start() {
    _rb = GetComponent<Rigidbody2D>();
  }

  // Update is called once per frame
  void Update() {
    _input = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
  }

  void FixedUpdate() {
    // Negated because positive angular velocity turns counterclockwise, so pressing right turns
    // clockwise.
    _rb.angularVelocity = velocidadeRotacao * -_input.x;
    if (Input.GetButton("Fire1")) {
      // An impulse on every physics step while held, so total thrust depends on the fixed timestep
      // rate.
      _rb.AddForce(transform.up * forcaFoguete, ForceMode2D.Impulse);
    }
  }
}
