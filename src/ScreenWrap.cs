using UnityEngine;

public class ScreenWrap : MonoBehaviour {
  public Bounds limites;
  public Vector2 offset;

  // Update is called once per frame
  void Update() {
    // Posição atual
    var pos = transform.position;

    // Confere o eixo X
    if (pos.x >= limites.max.x) {
      // Placed 0.5 inside the opposite edge, so the opposite check does not fire on the next frame
      // and send it back.
      pos.x = limites.min.x + 0.5f;
    }
    if (pos.x < limites.min.x) {
      pos.x = limites.max.x - 0.5f;
    }
    // Confere o eixo Y
    if (pos.y >= limites.max.y) {
      pos.y = limites.min.y + 0.5f;
    }
    if (pos.y < limites.min.y) {
      pos.y = limites.max.y - 0.5f;
    }
    transform.position = pos;
  }
}
