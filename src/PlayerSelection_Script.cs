using UnityEngine;

/// <summary>
/// Swimmer selection. Each swimmer button stores its index, 0 to 4, in BIKEIndex and moves on to
/// the mode selection panel.
/// </summary>
public class PlayerSelection_Script : MonoBehaviour
{
    public static int BIKEIndex;
    public GameObject SelectMode;
    public GameObject selectionbikes;

    public void SelectPlayer (int index) {
        BIKEIndex = index;
        selectionbikes.SetActive (false);
        gameObject.SetActive (false);
        SelectMode.SetActive (true);
    }
}
