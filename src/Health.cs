/*
 * Routes startup through the "health" scene, then to "Menu": channels "none", "overseas" and
 * "hwedu" skip straight on with the health object hidden, others show it for three seconds, and
 * "lang" is saved as "en" for "overseas", otherwise "zh".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Health : MonoBehaviour
{

    public GameObject health;

    void Start()
    {

        if (Constant.instance.getChannel() == "none" || Constant.instance.getChannel() == "overseas" || Constant.instance.getChannel() == "hwedu")
        {

            health.SetActive(false);
            DownHealth();
        }
        else
        {
            health.SetActive(true);
            // Invoke looks the method up by its name string, so renaming DownHealth breaks this
            // delay.
            Invoke("DownHealth", 3f);
        }
        if (Constant.instance.getChannel() == "overseas")
        {
            PlayerPrefs.SetString("lang", "en");
        }
        else {
            PlayerPrefs.SetString("lang", "zh");
        }


    }

    private void DownHealth()
    {


        SceneManager.LoadScene("Menu");
    }

    void Update()
    {

    }


    /// <summary>
    /// Runs once at game start; the check below avoids reloading the health scene when it is
    /// already active.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    static void Initialize()
    {
        string sceneName = "health";
        if (SceneManager.GetActiveScene().name.Equals(sceneName))
        {
            return;
        }
        SceneManager.LoadScene(sceneName);
    }


}
