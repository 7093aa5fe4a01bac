/*
 * Plays a timed menu intro on each enable. The spline mover is stopped and the animator idles; at
 * 15 s the Fade object shows for 2 s, at 16 s the effect appears and spline movement resumes, and
 * at 16.5 s the "swim 3" animation starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Anim : MonoBehaviour {
    public GameObject Fade;
    public Animator Anm;
    public GameObject Effect;
    void OnEnable () {
        Anm = transform.GetComponent<Animator>();
       transform.GetComponent<MenuPlyer_spline>().enabled=false;
       Anm.SetBool("Stand", false);
       Anm.SetBool("SwimIdle", true);
        
        
        
        Invoke("fadein", 15);
        Invoke("Sec",16);
         Invoke("StartAnim",16.5f);
    }
     void StartAnim () {
        Anm.SetBool("swim 3", true);
       Anm.SetBool("Stand", false);
       Anm.SetBool("SwimIdle", false);
       Anm.SetBool("swim 2", false);
        
    
    }

     void fadein () {
        Anm.SetBool("Stand", true);
       Anm.SetBool("SwimIdle", false);
        Fade.SetActive(true);
         Invoke("f_fal",2);
        
    }
    
     void f_fal () {
        Fade.SetActive(false);
    }

     void Sec()
    {
        Effect.SetActive(true);
        transform.GetComponent<MenuPlyer_spline>().enabled=true;
    }
}
