/*
 * Shows the rate prompt on enable when the shared static counter, read before it is incremented,
 * is a nonzero multiple of 3. This means the 4th, 7th and 10th enables show it. Both buttons hide
 * the prompt.
 */
using UnityEngine;
 
public class RateUs_Script : MonoBehaviour
{
    public GameObject gos_RateUs;
    public static int counterRate;
    void OnEnable()
    {
        if (counterRate%3==0 && counterRate !=0)
        {
            gos_RateUs.SetActive(true);
        }
        else{
            gos_RateUs.SetActive(false);
        }
        counterRate++;
    }
    public void RateMe()
    {
        gos_RateUs.SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/dev?id=EXAMPLE_DEVELOPER_ID&hl=en");
    }
    public void Later()
    {
        gos_RateUs.SetActive(false);
    }
   
}
