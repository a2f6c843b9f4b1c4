// Substituto simples do Unity, que estas maquinas nao tem: sem renderizador e sem fisica.
// Num jogo 2D, um Vector2 e um Vector3 com z = 0.
global using Vector2 = UnityEngine.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 one => new(1, 1, 1);
    public float sqrMagnitude => x * x + y * y + z * z;
    public float magnitude => MathF.Sqrt(sqrMagnitude);
    public Vector3 normalized => magnitude == 0 ? this : this * (1 / magnitude);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a - (a - b) * Math.Clamp(t, 0, 1);
  }
  public struct Quaternion { public static Quaternion identity; }
  public struct Color { public float a; }
  public struct Bounds { public Vector3 min, max; }
  public enum ForceMode2D { Impulse }
  public enum KeyCode { Escape, Alpha1, Alpha2, Alpha3 }
  public static class Mathf { public static float Sign(float f) => f >= 0 ? 1 : -1; }

  public static class Random {
    static System.Random r = new();
    public static void InitState(int semente) => r = new(semente);
    public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
    public static int Range(int min, int max) => r.Next(min, max);
    public static Vector2 insideUnitCircle {
      get { var a = Range(0, 2 * MathF.PI); var d = MathF.Sqrt(Range(0f, 1f)); return new(MathF.Cos(a) * d, MathF.Sin(a) * d); }
    }
  }
  public static class Time {
    public static float timeScale = 1, fixedDeltaTime = 0.02f, deltaTime, time, realtimeSinceStartup;
  }
  public static class Input {
    public static Dictionary<string, float> eixos = new();
    public static HashSet<string> botoes = new();
    public static HashSet<KeyCode> teclasSoltas = new();
    public static Vector3 mousePosition;
    /// <summary>
    /// An axis missing from eixos gives 0 here, where Unity throws for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string eixo) => eixos.GetValueOrDefault(eixo);
    public static bool GetButton(string botao) => botoes.Contains(botao);
    public static bool GetKeyUp(KeyCode tecla) => teclasSoltas.Contains(tecla);
  }
  public static class Application { public static void Quit() => Environment.Exit(0); }
  public static class Resources {
    public static Dictionary<string, Func<Object>> itens = new();
    /// <summary>
    /// Unity returns null for an unknown name; this stub throws for a missing key, and it runs the
    /// factory on every call, so each Load adds a new object to the scene.
    /// </summary>
    public static T Load<T>(string nome) where T : Object => (T)itens[nome]();
  }

  public class Object {
    /// <summary>
    /// The object leaves the scene at once here, while Unity destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject g) => GameObject.cena.Remove(g);
    public static T FindObjectOfType<T>() => GameObject.cena.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    /// <summary>
    /// Unlike Unity, which clones original, this stub only moves original and returns it.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component {
      original.transform.position = position;
      return original;
    }
  }

  public class GameObject {
    public static List<GameObject> cena = new();
    public string tag;
    public Transform transform = new();
    readonly List<Component> componentes = new();
    internal readonly List<IEnumerator> rotinas = new();

    public GameObject(params Component[] componentes) {
      this.componentes.Add(transform);
      this.componentes.AddRange(componentes);
      foreach (var c in this.componentes) c.gameObject = this;
      cena.Add(this);
      SendMessage("Awake");
      SendMessage("Start");
    }
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
    public void SendMessage(string method, object arg = null) {
      foreach (var m in componentes.OfType<MonoBehaviour>())
        m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
          ?.Invoke(m, arg == null ? null : new[] { arg });
    }

    public static void Quadros(int n) {
      for (; n > 0; n--) {
        Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
        Time.time += Time.deltaTime;
        Time.realtimeSinceStartup += Time.fixedDeltaTime;
        foreach (var g in cena.ToArray()) {
          if (!cena.Contains(g)) continue; // tirado da cena neste quadro
          g.SendMessage("FixedUpdate");
          g.SendMessage("Update");
          foreach (var r in g.rotinas.ToArray())
            if (!(r.Current is WaitForSeconds w && Time.time < w.fim) && !r.MoveNext()) g.rotinas.Remove(r);
        }
        Input.teclasSoltas.Clear();
      }
    }
  }

  public class WaitForSeconds {
    internal float fim;
    public WaitForSeconds(float s) => fim = Time.time + s;
  }
  public class WaitForSecondsRealtime : WaitForSeconds {
    /// <summary>
    /// The wait is measured on scaled Time.time, so unlike Unity it ends at once when timeScale is
    /// 0.
    /// </summary>
    public WaitForSecondsRealtime(float s) : base(s * Time.timeScale) { }
  }

  public class Component : Object {
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
  }
  public class MonoBehaviour : Component {
    public void StartCoroutine(IEnumerator rotina) {
      if (rotina.MoveNext()) gameObject.rotinas.Add(rotina);
    }
  }
  public class Transform : Component {
    public Vector3 position, localScale = Vector3.one;
    float angulo; // graus em torno de z
    public Vector3 up {
      get { var a = angulo * MathF.PI / 180; return new(-MathF.Sin(a), MathF.Cos(a)); }
      set => angulo = MathF.Atan2(-value.x, value.y) * 180 / MathF.PI;
    }
    public Vector3 right { set => angulo = MathF.Atan2(value.y, value.x) * 180 / MathF.PI; }
    public void Rotate(float x, float y, float z) => angulo += z;
  }
  public class Rigidbody2D : Component {
    public Vector3 velocity;
    public float angularVelocity;
    public void AddForce(Vector3 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
  }
  public class Sprite : Object { }
  public class SpriteRenderer : Component {
    public Sprite sprite;
    public Color color = new() { a = 1 };
  }
  public class Collider2D : Component { }
  public class CircleCollider2D : Collider2D { }
  public class Collision2D { public GameObject gameObject; }
  public class Camera {
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - 400) / 60, (p.y - 300) / 60);
  }

  namespace UI { public class Text : Component { public string text; } }

  namespace SceneManagement {
    public struct Scene { public string name; }
    public static class SceneManager {
      public static Action<int> montar;
      static int ativa;
      public static Scene GetActiveScene() => new() { name = ativa.ToString() };
      /// <summary>
      /// The scene loads at once here, while Unity finishes a load by index on the next frame.
      /// </summary>
      public static void LoadScene(int cena) {
        GameObject.cena.Clear();
        ativa = cena;
        montar(cena);
      }
      public static void LoadScene(string nome) => LoadScene(int.Parse(nome));
    }
  }
}
