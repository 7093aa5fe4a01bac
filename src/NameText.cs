/*
 * Asks for a player name with the touch keyboard and stores it in the static Text and in the
 * "PlayerName" pref. The keyboard opens only while Text still holds the placeholder, so once a
 * name is entered, later instances skip it. An empty entry is stored as the placeholder.
 */
using UnityEngine;
 
public class NameText : MonoBehaviour { 
 
    TouchScreenKeyboard keyboard; 
    public static string Text = "Enter Your Name"; 
    bool guiflag = false; 
     void Start()
    {
    	 PlayerPrefs.SetString("PlayerName",Text);
       OpenNameKeyboard();

    }
    void OpenNameKeyboard() 
    { 
        guiflag = true; 
        if(PlayerPrefs.GetString("PlayerName") == "Enter Your Name") 
        { 
            keyboard = TouchScreenKeyboard.Open(Text, TouchScreenKeyboardType.Default); 
        } 
    }
 
 
 
    void Update() 
    { 
        if(guiflag && keyboard != null && keyboard.done) 
        { 
            if (keyboard.text == "Enter Your Name" || keyboard.text == string.Empty ) 
            { 
                keyboard.text="Enter Your Name"; 
            } 
            PlayerPrefs.SetString("PlayerName",keyboard.text); 
            guiflag = false; 
            Text = keyboard.text; 
            PlayerPrefs.SetString("PlayerName",Text); 
        } 
    }
}
