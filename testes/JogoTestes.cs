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
    pickup.gameObject.SendMessage("OnTriggerEnter2D", pickup.GetComponent<CircleCollider2D>());
    Assert.Equal("score: 0", placar.text);
    Assert.True(aparencia.enabled);

    pickup.gameObject.SendMessage("OnTriggerEnter2D", Object.FindObjectOfType<Nave01>().GetComponent<CircleCollider2D>());
    Assert.Equal("score: 1", placar.text);
    Assert.False(aparencia.enabled);
    GameObject.Quadros(250);
    Assert.True(aparencia.enabled);
    Assert.NotNull(Object.FindObjectOfType<Asteroide>());
  }
}
