/*
 * xUnit tests load a scene with Cenas.Carregar, drive it by writing the Input statics and calling
 * GameObject.Quadros, then check ship controls, pickup scoring, asteroid collision and restart,
 * screen wrap, star placement and scene switching. eixos and botoes are static, so the constructor
 * clears them before each test. Quadros empties teclasSoltas, and the test that sets mousePosition
 * resets it.
 */
using UnityEngine;
using Xunit;

public class JogoTestes {
  public JogoTestes() {
    Input.eixos.Clear();
    Input.botoes.Clear();
  }

  [Fact]
  public void PickupDoPlayerPontuaEVolta() {
    Cenas.Carregar(0);
    var pickup = Object.FindObjectOfType<Pickup>();
    var placar = Object.FindObjectOfType<Jogo>().placarTxt;
    var aparencia = pickup.GetComponent<SpriteRenderer>();
    // The pickup's own object has no Player tag, so this contact is expected to leave the score at
    // 0 and the sprite on.
    pickup.gameObject.SendMessage("OnTriggerEnter2D", pickup.GetComponent<CircleCollider2D>());
    Assert.Equal("score: 0", placar.text);
    Assert.True(aparencia.enabled);

    pickup.gameObject.SendMessage("OnTriggerEnter2D", Object.FindObjectOfType<Nave01>().GetComponent<CircleCollider2D>());
    Assert.Equal("score: 1", placar.text);
    Assert.False(aparencia.enabled);
    // At timeScale 1, 250 frames of 0.02 s add 5 s to Time.time.
    GameObject.Quadros(250);
    Assert.True(aparencia.enabled);
    Assert.NotNull(Object.FindObjectOfType<Asteroide>());
  }

  [Fact]
  public void NavesObedecemAosControles() {
    Cenas.Carregar(0);
    var corpo = Object.FindObjectOfType<Rigidbody2D>();
    Input.eixos["Vertical"] = -1;
    GameObject.Quadros(2);
    // With maxVelocidade 5 and Vertical -1, the ship is expected to reach (0, -5) and face down
    // within two frames.
    Assert.Equal(new Vector3(0, -5), corpo.velocity);
    Assert.Equal(-1, corpo.transform.up.y, 3);
    Input.eixos.Clear();
    GameObject.Quadros(2);
    Assert.Equal(-1, corpo.transform.up.y, 3);

    Cenas.Carregar(1);
    corpo = Object.FindObjectOfType<Rigidbody2D>();
    Input.eixos["Horizontal"] = 1;
    Input.botoes.Add("Fire1");
    GameObject.Quadros(2);
    // Horizontal 1 with velocidadeRotacao 180 is expected to give -180, and two Fire1 frames at
    // forcaFoguete 0.1 should add 0.2 to y.
    Assert.Equal(-180, corpo.angularVelocity);
    Assert.Equal(0.2f, corpo.velocity.y, 3);

    Cenas.Carregar(2);
    // ScreenToWorldPoint maps (800, 300) to about (6.67, 0), which lies to the right of the ship
    // at the origin.
    Input.mousePosition = new Vector3(800, 300);
    GameObject.Quadros(100);
    Assert.Equal(1, Object.FindObjectOfType<Nave03>().transform.up.x, 3);
    Input.mousePosition = default;
  }

  [Fact]
  public void AsteroideTerminaEAPartidaRecomeca() {
    Cenas.Carregar(0);
    var asteroide = Resources.Load<Asteroide>("Asteroide");
    asteroide.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Object.FindObjectOfType<Nave01>().gameObject });
    Assert.Null(Object.FindObjectOfType<Nave01>());
    Assert.Equal(6, Time.timeScale);
    // At timeScale 6 each frame adds 0.12 s, so 145 frames add 17.4 s and 155 frames add 18.6 s.
    GameObject.Quadros(145);
    Assert.Null(Object.FindObjectOfType<Nave01>());
    GameObject.Quadros(10);
    Assert.NotNull(Object.FindObjectOfType<Nave01>());
    Assert.Equal(1, Time.timeScale);
  }

  [Fact]
  public void ScreenWrapVoltaPeloOutroLado() {
    Cenas.Carregar(0);
    var nave = Object.FindObjectOfType<Nave01>().transform;
    nave.position = new Vector3(9.2f, -5.1f);
    GameObject.Quadros(1);
    // The bounds run from (-9, -5) to (9, 5), and this point lies past both the right and the
    // bottom edge.
    Assert.Equal(new Vector3(-8.5f, 4.5f), nave.position);
  }

  [Fact]
  public void EstrelasPerto() {
    Cenas.Carregar(0);
    var estrelas = GameObject.cena.ConvertAll(g => g.GetComponent<Estrela>()).FindAll(e => e != null);
    Assert.All(estrelas, e => {
      Assert.InRange(e.transform.position.magnitude, 0, 15);
      Assert.InRange(e.GetComponent<SpriteRenderer>().color.a, 0.3f, 1);
    });
    // This fails if every star keeps the default position and alpha 1.
    Assert.Contains(estrelas, e => e.transform.position.magnitude > 0 && e.GetComponent<SpriteRenderer>().color.a < 1);
  }

  [Fact]
  public void TeclaTrocaDeCena() {
    Cenas.Carregar(0);
    Assert.Equal("score: 0", Object.FindObjectOfType<Jogo>().placarTxt.text);
    // A key in teclasSoltas counts as released for one frame of Quadros.
    Input.teclasSoltas.Add(KeyCode.Alpha2);
    GameObject.Quadros(1);
    Assert.NotNull(Object.FindObjectOfType<Nave02>());
  }
}
