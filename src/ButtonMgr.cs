/*
 * Decides once at start whether a UI button is shown, using its BTN setting and the flags and
 * channel string read from Constant, and passes clicks on to Constant or LocalizationManager.
 * Start hides the object first and shows it again only when the case's condition holds, so a
 * failed check leaves it hidden. In test mode Constant returns false flags and channel "none", so
 * of these cases only EXIT is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMgr : MonoBehaviour
{   
    public enum BTN { REWARD, ORDER, MOREGAME, YINSI, KEFU, EXIT, AGE, LANG};
    public BTN name = BTN.REWARD;
    // Start is called before the first frame update
    void Start()
    {
        // Hiding first means each case below only has to turn the object on.
        gameObject.SetActive(false);
      switch (name)
        {
            case BTN.REWARD:
                gameObject.SetActive(Constant.instance.getReward());
                break;
            case BTN.ORDER:
                gameObject.SetActive(Constant.instance.getOrder());
                break;
            case BTN.MOREGAME:
                if (Constant.instance.getChannel()== "oppo")
                {
                    gameObject.SetActive(true);
                }
                break;
            case BTN.YINSI:
                if (Constant.instance.getChannel() != "none" && Constant.instance.getChannel() != "overseas")
                {
                    gameObject.SetActive(true);
                }
                break;
            case BTN.KEFU:
                if (Constant.instance.getChannel() == "oppo" || Constant.instance.getChannel() == "vivo")
                {
                    gameObject.SetActive(true);
                }
                break;
            case BTN.EXIT:
                gameObject.SetActive(true);
                break;
            case BTN.AGE:
                if (Constant.instance.getChannel() == "vivo")
                {
                    gameObject.SetActive(true);
                    // The button is expected to have children named "img" and "Text" directly
                    // under it.
                    GameObject img = gameObject.transform.Find("img").gameObject;
                    GameObject txt = gameObject.transform.Find("Text").gameObject;
                    if (Constant.instance.getAge() < 18)
                    {
                        txt.SetActive(false);
                        Image i = img.transform.GetComponent<Image>();
                        // The sprite path includes the age, so age 8 loads My/Textrues/8. At 18 or
                        // over, the image is hidden and the text is kept instead.
                        Sprite s = Resources.Load("My/Textrues/" + Constant.instance.getAge(), typeof(Sprite)) as Sprite;
                        i.overrideSprite = s;
                    }
                    else
                    {
                        img.SetActive(false);
                    }
                }
                break;
            case BTN.LANG:
                if (Constant.instance.getChannel() == "hw")
                {
                    gameObject.SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void exit()
    {
        Constant.instance.exit();
    }

    public void clickYS()
    {
        Constant.instance.clickYS();
    }

    public void more()
    {
        Constant.instance.moreGame();
    }

    public void changeLang()
    {
        // Toggles between zh and en. Any other stored value switches to zh, including the empty
        // string GetString returns when the key is absent. setLang also updates the language that
        // the localized components poll.
        string lang = PlayerPrefs.GetString("lang");
        if (lang.Equals("zh"))
        {
            lang = "en";
        }
        else if (lang.Equals("en"))
        {
            lang = "zh";
        }
        else
        {
            lang = "zh";
        }
        PlayerPrefs.SetString("lang", lang);
        LocalizationManager.GetInstance.setLang(lang);

    }

    public void clickReward()
    {
        Constant.instance.openVideo(delegate()
        {
            Debug.Log("激励回调成功");
        });
    }

    public void clickBuy()
    {
        // Requests item 0. The callback only logs; it runs at once in test mode, or later through
        // Constant.orderEvent on Android.
        Constant.instance.pay(0, delegate()
        {
            Debug.Log("计费回调成功");
        });
    }
}
