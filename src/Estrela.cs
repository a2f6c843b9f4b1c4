/*
 * Places a background star within 15 units of the origin at start, with a random sprite, facing,
 * size and opacity, and keeps the renderer's other color channels.
 */
using UnityEngine;

public class Estrela : MonoBehaviour {
  public Sprite[] sprites;
  // Start is called before the first frame update
  void Start() {
    transform.position = Random.insideUnitCircle *15;
    GetComponent<SpriteRenderer>().sprite = sprites[Random.Range(0,sprites.Length)];

    var tintColor = GetComponent<SpriteRenderer>().color;
    tintColor.a = Random.Range(0.3f, 1f);
    GetComponent<SpriteRenderer>().color = tintColor;

    transform.right = Random.insideUnitCircle;

    transform.localScale = Vector3.one * Random.Range(0.2f, 1.3f);
  }
}
