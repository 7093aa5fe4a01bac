using UnityEngine;

/// <summary>
/// Empty component; attaching it to an object has no effect.
/// </summary>
public class Ad_Controller : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

}
