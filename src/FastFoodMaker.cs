/*
 * Runs the fast-food cooking scene. Once per second it counts elapsed time and refreshes the coin
 * and time labels from PlayerPrefs, while tap handlers show ingredient and drink sprites, switch
 * colliders on and off and play sounds. Which ingredient sprite a tap shows, and which colliders
 * setValuesForOrder enables, depend on whether customerCounter on the scene's
 * FastFoodCharacterManager is odd or even. Lives are counted in GameManager.Instance.foodheart:
 * heart hides one heart sprite per miss, and Update ends the round at 5 by sliding a panel in and
 * freezing time 1 s later. Scene-changing buttons set Time.timeScale back to 1 before loading,
 * because timeScale is global and would otherwise stay frozen in the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using DG.Tweening;

public class FastFoodMaker : MonoBehaviour {
  int counter;

  /// <summary>
  /// Seconds elapsed since Start, counted by timer. Nothing here resets it; reloading the scene
  /// creates a fresh component that starts again at zero.
  /// </summary>
  int time;

  void Start() {
    // timer first runs 1 s after Start and then once a second. Invoke uses scaled time, so it also
    // stops ticking while timeScale is 0. CancelInvoke in Update stops it at game over.
    InvokeRepeating("timer", 1f, 1f);
    GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
  }

  /// <summary>
  /// Each tick writes the same values to two pairs of labels, coinText/c_counter and
  /// timText/t_counter, so both displays stay in step. For example, after the third tick both time
  /// labels read 3.
  /// </summary>
  private void timer() {
    time = time + 1;
    GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins) + "";
    GameObject.Find("timText").GetComponent<tk2dTextMesh>().text = time.ToString();
    GameObject.Find("c_counter").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins) + "";
    GameObject.Find("t_counter").GetComponent<tk2dTextMesh>().text = time.ToString();
  }

  /// <summary>
  /// Guard for heart. It is false from the start of a heart call until waitforAttachDrag ends 1 s
  /// later, so calls in that window neither hide another heart nor count another miss.
  /// </summary>
  bool f1 = true;

  void Update() {
    if (GameManager.Instance.foodheart == 5) {                                  //when hear transform = 5 gameOver
      // Resetting foodheart at once keeps the block from running again on the next frames. D_bg
      // tweens to the origin over 0.2 s, and waitToHalt freezes time only after the tween has
      // finished.
      GameManager.Instance.foodheart = 0;
      GameObject.Find("D_bg").transform.DOMove(new Vector2(0f, 0f), 0.2f);
      StartCoroutine(waitToHalt());
      GameManager.Instance.foodheart = 0;
      // Stops the repeating timer, so the elapsed time shown on the panel stays fixed.
      CancelInvoke();
    }
    if (Input.GetKey(KeyCode.Escape)) {
    }
  }

  /// <summary>
  /// The 1 s wait runs in scaled time before the freeze, so it completes. Setting timeScale to 0
  /// then pauses everything driven by scaled time until a button sets it back to 1.
  /// </summary>
  IEnumerator waitToHalt() {
    yield return new WaitForSeconds(1f);
    Time.timeScale = 0;
  }

  /// <summary>
  /// An odd customerCounter shows the z_ sprite and an even one shows the h_ sprite. For example,
  /// customerCounter 3 gives 3 % 2 = 1 and shows z_onion. A sprite is shown by making it fully
  /// opaque white.
  /// </summary>
  void Onion() {
    if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 != 0) {
      GameObject.Find("z_onion").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    } else if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 == 0) {
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
      GameObject.Find("h_onion").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
  }

  void Yellow() {
    if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 != 0) {
      GameObject.Find("z_yellow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    } else if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 == 0) {
      GameObject.Find("h_yellow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    }
  }
  /// <summary>
  /// Same odd/even split as Onion, but on the even side it also enables the sb1 collider.
  /// </summary>
  void Red() {
    if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 != 0) {
      GameObject.Find("z_red").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    } else if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 == 0) {
      GameObject.Find("h_red").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      GameObject.Find("sb1").GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    }
  }

  void red_ad() {

  }
  void g1() {

  }

  void Tomato() {
    if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 != 0) {
      print("tom1");
      GameObject.Find("z_tomato").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    } else if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 == 0) {
      GameObject.Find("h_tomato").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
      print("tom2");
      GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    }
  }
  /// <summary>
  /// Unlike the handlers above, these show one fixed sprite whatever customerCounter is.
  /// </summary>
  void GreenSalad() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    GameObject.Find("z_salad").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
  }

  void BunUpper() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    GameObject.Find("z_top").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
  }
  void BunBack() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    GameObject.Find("Zinger").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
  }
  void HotDogBun() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    GameObject.Find("Hotdog").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
  }
  /// <summary>
  /// The collider is turned off while the item fries, so further taps are ignored until
  /// waitMeatBall turns it back on 4 s later. HotDog does the same through waithotdog.
  /// </summary>
  void MeatBall() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    print("\tClicked  MeatBall");
    GameObject.Find("meat_ball").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    GameObject.Find("meat_ball").GetComponent<BoxCollider>().enabled = false;
    GameObject.Find("s_fry").GetComponent<AudioSource>().Play();
    StartCoroutine(waitMeatBall());
  }
  IEnumerator waitMeatBall() {
    yield return new WaitForSeconds(4f);
    GameObject.Find("meat_ball").GetComponent<BoxCollider>().enabled = true;
  }
  IEnumerator waithotdog() {
    yield return new WaitForSeconds(4f);
    GameObject.Find("hotdog").GetComponent<BoxCollider>().enabled = true;
  }
  void HotDog() {
    GameObject.Find("s_click").GetComponent<AudioSource>().Play();
    GameObject.Find("hotdog").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    GameObject.Find("hotdog").GetComponent<BoxCollider>().enabled = false;
    GameObject.Find("s_fry").GetComponent<AudioSource>().Play();
    StartCoroutine(waithotdog());
  }
  /// <summary>
  /// An even customerCounter enables Bowl children 2, 4 and 5, MeatBall and meat_ball, and disables
  /// Bowl child 0, HotDog and hotdog; an odd one does the reverse. GameObject.Find is
  /// case-sensitive, so HotDog and hotdog are separate objects. Bowl's children are picked by
  /// index, so reordering them in the scene changes which colliders get switched.
  /// </summary>
  public void setValuesForOrder() {
    if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 == 0) {
      print("00");
      GameObject.Find("Bowl").transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("HotDog").transform.GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("hotdog").transform.GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("Bowl").transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("MeatBall").transform.GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("Bowl").transform.GetChild(4).GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("Bowl").transform.GetChild(5).GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("meat_ball").transform.GetComponent<BoxCollider>().enabled = true;
    } else if (FindObjectOfType<FastFoodCharacterManager>().customerCounter % 2 != 0) {
      print("else ");
      GameObject.Find("Bowl").transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("MeatBall").transform.GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("meat_ball").transform.GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("Bowl").transform.GetChild(4).GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("Bowl").transform.GetChild(5).GetComponent<BoxCollider>().enabled = false;
      GameObject.Find("Bowl").transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("HotDog").transform.GetComponent<BoxCollider>().enabled = true;
      GameObject.Find("hotdog").transform.GetComponent<BoxCollider>().enabled = true;

    }
  }
  /// <summary>
  /// The particles and sound start at once, while waitOrange fades in the org sprite over the next
  /// 4 s.
  /// </summary>
  void orange() {
    StartCoroutine(waitOrange());
    GameObject.Find("p_orange").GetComponent<ParticleSystem>().Play();
    GameObject.Find("s_drink").GetComponent<AudioSource>().Play();
  }
  void cola() {
    StartCoroutine(waitCola());
    GameObject.Find("p_cola").GetComponent<ParticleSystem>().Play();
    GameObject.Find("s_drink").GetComponent<AudioSource>().Play();
  }
  /// <summary>
  /// Alpha goes 0.2, 0.4, 0.6 and then 1 at one-second steps, so the sprite is fully opaque 4 s
  /// after the tap.
  /// </summary>
  IEnumerator waitCola() {
    yield return new WaitForSeconds(1f);
    GameObject.Find("cola").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.2f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("cola").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.4f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("cola").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("cola").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);

  }
  IEnumerator waitOrange() {
    yield return new WaitForSeconds(1f);
    GameObject.Find("org").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.2f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("org").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.4f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("org").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
    yield return new WaitForSeconds(1f);
    GameObject.Find("org").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
  }

  public delegate void Callback<T>(T value);
  private static AdsHandler.Callback<bool> cd;
  /// <summary>
  /// Hides the coin and turns off its collider so a single coin pays out once, then adds 100 to the
  /// saved total. For example, 250 becomes 350, and coinText shows it at once rather than on the
  /// next timer tick.
  /// </summary>
  void coinManager() {
    GameObject.Find("coin").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
    GameObject.Find("coin").GetComponent<BoxCollider>().enabled = false;
    PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) + 100);
    GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins) + "";
  }
  /// <summary>
  /// A game over leaves timeScale at 0, so it is reset here before the reload.
  /// </summary>
  void restart() {
    Time.timeScale = 1f;
    SceneManager.LoadScene("fastfood");

  }
  void more() {
    // Opens the developer's store page. No scene loads, so timeScale stays as it is.
    Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
  }
  void home() {
    Time.timeScale = 1f;
    SceneManager.LoadScene("mainmenu");
    // LoadScene only queues the load for the end of the frame, so the ad call still runs from this
    // scene.
    AdsHandler.Instance.ShowChartbost();
  }
  void menu() {
    Time.timeScale = 1f;
    SceneManager.LoadScene("selection");
    AdsHandler.Instance.ShowUnityAd();
  }
  void rate() {
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrivex.fun.cafe.fast.food.serving.restaurant.cooking.game");
  }
  void earnCoin() {
    print("restrat");
  }

  /// <summary>
  /// Each accepted call handles one miss: the object named by ObjeName goes back to oldPos, and for
  /// foodheart N the sprite heartN+1 is hidden, so foodheart 2 hides heart3. foodheart rises only 1
  /// s later in waitforAttachDrag, so the fifth miss brings it to 5 and Update ends the round. When
  /// foodheart is outside 0 to 4 nothing moves or hides, but the coroutine still runs and counts
  /// the miss.
  /// </summary>
  public void heart() {
    print("kjsnksjndvjhsnjvnanwjndaskfvn" + GameManager.Instance.ObjeName);
    if (f1) {
      f1 = false;
      if (GameManager.Instance.foodheart == 0) {
        GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
        GameObject.Find("heart1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
      } else if (GameManager.Instance.foodheart == 1) {
        GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
        GameObject.Find("heart2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
      } else if (GameManager.Instance.foodheart == 2) {
        GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
        GameObject.Find("heart3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
      } else if (GameManager.Instance.foodheart == 3) {
        GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
        GameObject.Find("heart4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
      } else if (GameManager.Instance.foodheart == 4) {
        GameObject.Find(GameManager.Instance.ObjeName).transform.position = GameManager.Instance.oldPos;
        GameObject.Find("heart5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
      }
      StartCoroutine(waitforAttachDrag());
    }
  }

  /// <summary>
  /// Adds FastFoodDrag back after 1 s so the object can be dragged again, then counts the miss and
  /// reopens the f1 guard. The object is looked up by ObjeName again at this point, so that name
  /// must still match it.
  /// </summary>
  IEnumerator waitforAttachDrag() {
    print("Start Coroutinr ");
    yield return new WaitForSeconds(1f);
    GameObject.Find(GameManager.Instance.ObjeName).AddComponent<FastFoodDrag>();
    GameManager.Instance.foodheart++;
    f1 = true;
  }
  /// <summary>
  /// Called on a right serve of the burger, hot dog or drink, which removed the item's drag: the
  /// item goes back to its old position and can be dragged again after 1 s, as after a wrong serve.
  /// </summary>
  public void attachDrag(GameObject item) {
    item.transform.position = GameManager.Instance.oldPos;
    StartCoroutine(waitforDrag(item));
  }

  /// <summary>
  /// Unlike waitforAttachDrag, this path leaves foodheart and f1 unchanged.
  /// </summary>
  IEnumerator waitforDrag(GameObject item) {
    yield return new WaitForSeconds(1f);
    item.AddComponent<FastFoodDrag>();
  }
  /// <summary>
  /// Adds 50 coins inside the callback without checking result. coinText shows the new total on the
  /// next timer tick.
  /// </summary>
  void Reward() {
    AdsHandler.PlayUnityVideoAd(result => {
      PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) + 50);
    });
  }

}
