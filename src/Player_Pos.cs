/*
 * An empty component that declares no fields or methods.
 */
using UnityEngine;
using SplineUtilities;

public class Player_Pos : MonoBehaviour
{
   
    
}
