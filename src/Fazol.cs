using UnityEngine;

public class Fazol : MonoBehaviour
{

	public GameObject PlayerSelection;
	public GameObject Menu;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Swaps the main menu for the player selection panel.
    /// </summary>
    void MenutoPlayers(){

    	Menu.SetActive (false);
		PlayerSelection.SetActive (true);	
    }

    
}
