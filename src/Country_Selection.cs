/*
 * Stores the chosen country as an integer in the "countryID" pref and swaps the country panel for
 * the Bi_CycleSelection panel. Each country button writes a fixed ID, from 1 for Russia to 8 for
 * Japan, in declaration order.
 */
using UnityEngine;

public class Country_Selection : MonoBehaviour
{
    public GameObject Country_selection;
    public GameObject  Menu;
    public GameObject Bi_CycleSelection;
    public GameObject BtnSound;
	
    // Update is called once per frame
    void Update()
    {
    	
    }
    void OnEnable(){
    	// Each enable resets the choice to 1, so going on without picking a country keeps Russia.
    	PlayerPrefs.SetInt("countryID",1);
    }
    public void Russia()
    {	
	    PlayerPrefs.SetInt("countryID",1);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
	public void USA()
    {	
	    PlayerPrefs.SetInt("countryID",2);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void China()
    {	
	    PlayerPrefs.SetInt("countryID",3);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void England()
    {	
	    PlayerPrefs.SetInt("countryID",4);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void Brazil()
    {	
	    PlayerPrefs.SetInt("countryID",5);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void Germany()
    {	
	    PlayerPrefs.SetInt("countryID",6);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void France()
    {	
	    PlayerPrefs.SetInt("countryID",7);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
 	public void Japan()
    {	
	    PlayerPrefs.SetInt("countryID",8);
		Bi_CycleSelection.SetActive(true);
		Country_selection.SetActive(false);
    }
 
    /// <summary>
    /// Only "CountryBack" is handled: it hides this panel and the country panel and shows the menu
    /// and the sound button again. Any other name does nothing.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "CountryBack":
                this.gameObject.SetActive(false);
                Country_selection.SetActive(false);
                Menu.SetActive (true);
                BtnSound.SetActive (true);
                break;
		}
    }
}
