/*
 * Moves the object along a spline each physics step. Elapsed time times speed, plus offSet, is
 * wrapped into 0..1 by wrapMode to sample the position, while the rotation is sampled at
 * rotationOffset. The position is then shifted along -right by half the spline's custom value at
 * that point.
 */
using UnityEngine;
using SplineUtilities;

public class MenuPlyer_spline : MonoBehaviour
{ 
 
    public Spline spline;
    public float offSet;
    public float rotationOffset;
    public WrapMode wrapMode = WrapMode.Once;
    public float passedTime;
    public float speed = 1;
 
 
    void FixedUpdate()
    {
       
        passedTime += Time.deltaTime * speed;
        float wrapValue = SplineUtils.WrapValue(passedTime + offSet,0,1, wrapMode);
        transform.rotation = spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime + rotationOffset,0,1,wrapMode));
        transform.position = spline.GetPositionOnSpline(wrapValue) - transform.right * spline.GetCustomValueOnSpline(wrapValue) * 0.5f;
        

    }
}
