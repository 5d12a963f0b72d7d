/*
 * Runs the ice cream assembly scene: button handlers swap sprites on named scene objects to build
 * a dessert from a flavour tray, two scoops, a glass, fruit, dry fruit, a sprinkle or berry
 * topping and a wafer, each with a click from s_btn. scoop reads back the sprite the flavour
 * handler left on TRAY, so a flavour must be chosen before scooping. Coins are kept in PlayerPrefs
 * under the key held in GameManager.Instance.coins and copied to two text meshes. Update watches
 * five heart flags on GameManager; when all are false it shows the game-over panel and freezes
 * time, and the panel's handlers set timeScale back to 1 before leaving.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class IceCreamMaker : MonoBehaviour
{
    bool f1;
    bool f2;
    bool f3;
    bool f4;
    /// <summary>
    /// Tweened to the origin on game over; restart, more, home and menu deactivate it again.
    /// </summary>
    public GameObject GameOverPanel;

    void setBool()
    {
    }
    // Use this for initialization
    void Start()
    {
        // Both text meshes show the same stored total; PlayerPrefs.GetInt gives 0 for a key never
        // saved, so a new player sees 0.
        GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
        GameObject.Find("coin_text").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();

        // A stored 1 under each of these four keys makes the matching sprite fully transparent;
        // any other value, including the 0 of a missing key, leaves it as placed in the scene.
        // Only the alpha changes, the object stays.
        if (PlayerPrefs.GetInt("berry_ad") == 1)
        {
            GameObject.Find("berry_ad").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
        if (PlayerPrefs.GetInt("penut_ad") == 1)
        {
            GameObject.Find("penut_ad").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
        if (PlayerPrefs.GetInt("ch_ad") == 1)
        {
            GameObject.Find("ch_ad").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
        if (PlayerPrefs.GetInt("str_ad") == 1)
        {
            GameObject.Find("str_ad").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Game over fires once all five hearts are false; resetHeart sets them true again in the
        // same frame, so this block runs once per loss and not every frame.
        if (GameManager.Instance.heart10 == false &&
           GameManager.Instance.heart20 == false &&
           GameManager.Instance.heart30 == false &&
           GameManager.Instance.heart40 == false &&
           GameManager.Instance.heart50 == false)
        {

            // The 0.2 s tween brings the panel in well before waitToHalt freezes time a second
            // later.
            GameOverPanel.transform.DOMove(new Vector2(0, 0), 0.2f);
            CancelInvoke();

            StartCoroutine(waitToHalt());
            resetHeart();
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads the scene one build index below the current one, once a press.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the one-second delay passes while timeScale is still
    /// 1; after timeScale becomes 0, tweens, scaled waits and Invoke timers stop until an exit
    /// handler restores it.
    /// </summary>
    IEnumerator waitToHalt()
    {
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Refilling all five hearts both disarms the check in Update and leaves the shared flags full
    /// for the next round.
    /// </summary>
    void resetHeart()
    {
        GameManager.Instance.heart10 = true;
        GameManager.Instance.heart20 = true;
        GameManager.Instance.heart30 = true;
        GameManager.Instance.heart40 = true;
        GameManager.Instance.heart50 = true;

    }


    /// <summary>
    /// Flavour handlers make TRAY opaque and give it a name ending in -1; scoop matches on exactly
    /// these four names.
    /// </summary>
    void blueBerryBtn()
    {
        print("calling blueBerryBtn function");
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().SetSprite("blueberry-1");
    }
    void strawBerryBtn()
    {
        print("calling strawBerryBtn function");
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("TRAY").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().SetSprite("strawberry-1");
    }
    void vanillaBtn()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("TRAY").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().SetSprite("vanilla-1");
    }
    void chocolateBtn()
    {
        print("calling chocolateBtn function");
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("TRAY").GetComponent<tk2dSprite>().SetSprite("chocolate-1");
    }
    /// <summary>
    /// Fruit handlers share fruit_1, so a later choice replaces an earlier one; cherry and
    /// strawberry are the same strings as fruitName in IcecreamCharacterManager.
    /// </summary>
    void CherryBowl()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("fruit_1").GetComponent<tk2dSprite>().SetSprite("cherry");
        GameObject.Find("fruit_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling CherryBwol function");
    }

    void StrawberryBowl()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("fruit_1").GetComponent<tk2dSprite>().SetSprite("strawberry");
        GameObject.Find("fruit_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling StrawberryBowl function");
    }
    /// <summary>
    /// Dry fruit handlers share dry_fruit_1; penut and nut are the entries of dryFruitName.
    /// </summary>
    void PenutBowl()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("dry_fruit_1").GetComponent<tk2dSprite>().SetSprite("penut");
        GameObject.Find("dry_fruit_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling PenutBowl function");
    }
    void NutBowl()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("dry_fruit_1").GetComponent<tk2dSprite>().SetSprite("nut");
        GameObject.Find("dry_fruit_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling NutBowl function");
    }
    /// <summary>
    /// SprinkleBowl and BerryBowl both draw on the sprinkle object, so the two toppings replace
    /// each other; sprinkel and berry match sprinkleBerryName.
    /// </summary>
    void SprinkleBowl()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("sprinkle").GetComponent<tk2dSprite>().SetSprite("sprinkel");
        GameObject.Find("sprinkle").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling SprinkleBowl function");
    }
    void BerryBowl()
    {
        GameObject.Find("sprinkle").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("sprinkle").GetComponent<tk2dSprite>().SetSprite("berry");
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

    }
    /// <summary>
    /// Glass handlers put the front on upper and the back on lower and set no alpha. For glasses 1
    /// and 2 the names in glassName (bowl-1, bowl-2) land on lower; for glasses 3 and 4
    /// (bowl-3-front, bowl-4-front) they land on upper.
    /// </summary>
    void Glass1()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("upper").GetComponent<tk2dSprite>().SetSprite("bowl-1-front");
        GameObject.Find("lower").GetComponent<tk2dSprite>().SetSprite("bowl-1");
        print("calling Glass1 function");
    }
    void Glass2()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("upper").GetComponent<tk2dSprite>().SetSprite("bowl-2-front");
        GameObject.Find("lower").GetComponent<tk2dSprite>().SetSprite("bowl-2");
        print("calling Glass2 function");
    }
    void Glass3()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("upper").GetComponent<tk2dSprite>().SetSprite("bowl-3-front");
        GameObject.Find("lower").GetComponent<tk2dSprite>().SetSprite("bowl-3-back");

        print("calling Glass3 function");
    }
    void Glass4()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("upper").GetComponent<tk2dSprite>().SetSprite("bowl-4-front");
        GameObject.Find("lower").GetComponent<tk2dSprite>().SetSprite("bowl-4-back");
        print("calling Glass4 function");
    }
    /// <summary>
    /// Star and Vafor share vafor_1 and choose wafer-1 or wafer-2, the two entries of vaforName.
    /// </summary>
    void Star()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("vafor_1").GetComponent<tk2dSprite>().SetSprite("wafer-1");
        GameObject.Find("vafor_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling Star function");
    }
    void Vafor()
    {
        GameObject.Find("s_btn").GetComponent<AudioSource>().Play();

        GameObject.Find("vafor_1").GetComponent<tk2dSprite>().SetSprite("wafer-2");
        GameObject.Find("vafor_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print("calling Vafor function");
    }
    /// <summary>
    /// Maps the tray flavour to both scoops: after chocolateBtn the tray reads chocolate-1, so
    /// ice_1 and ice_2 become chocolate-scoop and opaque. Any other tray sprite, as before any
    /// flavour is chosen, changes nothing. The scoop names are the four entries of iceName, and no
    /// click sound plays here.
    /// </summary>
    void scoop()
    {
        if (GameObject.Find("TRAY").GetComponent<tk2dSprite>().CurrentSprite.name == "blueberry-1")
        {
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().SetSprite("blueberry-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().SetSprite("blueberry-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        }
        else if (GameObject.Find("TRAY").GetComponent<tk2dSprite>().CurrentSprite.name == "strawberry-1")
        {
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().SetSprite("strawberry-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().SetSprite("strawberry-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        }
        else if (GameObject.Find("TRAY").GetComponent<tk2dSprite>().CurrentSprite.name == "vanilla-1")
        {
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().SetSprite("vanilla-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().SetSprite("vanilla-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        }
        else if (GameObject.Find("TRAY").GetComponent<tk2dSprite>().CurrentSprite.name == "chocolate-1")
        {
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().SetSprite("chocolate-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().SetSprite("chocolate-scoop");
            GameObject.Find("ice_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ice_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Public so another component can request dragging; the IcecreamDrag component lands on upper
    /// half a second later.
    /// </summary>
    public void attachDrag()
    {
        StartCoroutine(waitforDrag());
    }
    IEnumerator waitforDrag()
    {

        // A scaled wait, so while timeScale is 0 the component is not added.
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("upper").AddComponent<IcecreamDrag>();
    }

    /// <summary>
    /// Adds 100 to the stored total, e.g. 250 becomes 350, then hides the button and turns off its
    /// BoxCollider so clicks stop reaching it until the scene is loaded again.
    /// </summary>
    void coin()
    {
        PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) + 100);
        GameObject.Find("coinBtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        GameObject.Find("coinBtn").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("s_coin").GetComponent<AudioSource>().Play();
        // The labels re-read PlayerPrefs rather than a cached value, so they show what was saved.
        GameObject.Find("coinText").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins) + "";
        GameObject.Find("coin_text").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins) + "";

    }

    public delegate void Callback<T>(T value);
    void restart()
    {
        // Time.timeScale is global and outlives a scene load, so each exit handler sets it to 1
        // first; otherwise the next scene would stay frozen after waitToHalt.
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("icecream");

        GameOverPanel.SetActive(false);
    }
    void more()
    {
        Time.timeScale = 1;
        // Unfreezes time and hides the panel while the scene stays loaded and an external store
        // page opens.
        Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
        GameOverPanel.SetActive(false);
    }
    void home()
    {
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("mainmenu");
        GameOverPanel.SetActive(false);
        AdsHandler.Instance.ShowChartbost();

    }

    void menu()
    {
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("selection");

        AdsHandler.Instance.ShowUnityAd();
        GameOverPanel.SetActive(false);
    }

    void rate()
    {
        // Unlike the panel handlers, this leaves timeScale and the panel untouched.
        Application.OpenURL("https://store.example/apps/details?id=com.example.cafe.cooking.game");
    }
    void earnCoin()
    {
        print("restrat");
        // The callback adds 50 whatever bool it receives and does not refresh coinText or
        // coin_text, so the new total appears when Start or coin next writes them.
        AdsHandler.PlayUnityVideoAd(delegate(bool result)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) + 50);
        });
    }

}
