/*
 * Carregar registers a factory that builds an asteroid object under "Asteroide", gives
 * SceneManager the Montar builder and loads a scene. Montar creates the ship chosen by the scene
 * number, the Jogo score object, one pickup and 30 stars. Main loads scene 0, holds Horizontal at
 * 1 and prints a velocity and the score after every 50 frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Faz a parte do Unity: monta as tres cenas e o prefab do asteroide, e roda os quadros.
public static class Cenas {
  static readonly Bounds tela = new() { min = new Vector3(-9, -5), max = new Vector3(9, 5) };

  public static void Carregar(int cena) {
    Resources.itens["Asteroide"] = () => new GameObject(new Rigidbody2D(), new CircleCollider2D(), new SpriteRenderer(),
      new ScreenWrap { limites = tela }, new Asteroide { velocidade = new Vector2(2, 0), sprites = new[] { new Sprite() } })
      .GetComponent<Asteroide>();
    // This must be set first, because LoadScene clears the scene list and then calls montar.
    SceneManager.montar = Montar;
    SceneManager.LoadScene(cena);
  }

  static void Montar(int cena) {
    // Scene 0 gets Nave01 and 1 gets Nave02; any other number, including negative ones, gets
    // Nave03.
    MonoBehaviour nave = cena switch {
      0 => new Nave01 { maxVelocidade = 5 },
      1 => new Nave02 { forcaFoguete = 0.1f, velocidadeRotacao = 180 },
      _ => new Nave03 { forcaFoguete = 0.1f, interpolacaoRotacao = 5 }
    };
    new GameObject(nave, new Rigidbody2D(), new CircleCollider2D(), new ScreenWrap { limites = tela }) { tag = "Player" };
    new GameObject(new Jogo { placarTxt = new Text() });
    new GameObject(new Pickup(), new CircleCollider2D(), new SpriteRenderer());
    for (var i = 0; i < 30; i++) new GameObject(new Estrela { sprites = new[] { new Sprite() } }, new SpriteRenderer());
  }

  public static void Main() {
    Carregar(0);
    Input.eixos["Horizontal"] = 1;
    for (var i = 0; i < 6; i++) {
      GameObject.Quadros(50);
      // FindObjectOfType returns the first match in scene order, so this is the ship's body while
      // the ship's object is still first in the list.
      var v = Object.FindObjectOfType<Rigidbody2D>().velocity;
      System.Console.WriteLine($"velocidade ({v.x}, {v.y}) {Object.FindObjectOfType<Jogo>().placarTxt.text}");
    }
  }
}
