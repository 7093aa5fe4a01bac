// Stand-in for the spline library the menu uses (namespace SplineUtilities): a path through nodes,
// each with a custom value, sampled for t from 0 to 1 by straight lines between the nodes.
using System;
using UnityEngine;

namespace SplineUtilities
{
    public class Spline : MonoBehaviour
    {
        public Vector3[] nodes;
        public float[] customValues;

        /// <summary>The segment that t falls in and how far along it, 0 to 1.</summary>
        (int, float) Segment(float t)
        {
            float at = Math.Clamp(t, 0, 1) * (nodes.Length - 1);
            int i = Math.Min((int)at, nodes.Length - 2);
            return (i, at - i);
        }

        public Vector3 GetPositionOnSpline(float t)
        {
            var (i, f) = Segment(t);
            return Vector3.Lerp(nodes[i], nodes[i + 1], f);
        }

        public Quaternion GetOrientationOnSpline(float t)
        {
            var (i, _) = Segment(t);
            return Quaternion.LookRotation(nodes[i + 1] - nodes[i]);
        }

        public float GetCustomValueOnSpline(float t)
        {
            var (i, f) = Segment(t);
            return customValues[i] + (customValues[i + 1] - customValues[i]) * f;
        }
    }

    public static class SplineUtils
    {
        /// <summary>Once and Clamp stop at the ends, Loop starts over, PingPong goes back and forth.</summary>
        public static float WrapValue(float v, float start, float end, WrapMode mode)
        {
            float len = end - start, off = v - start;
            switch (mode)
            {
                case WrapMode.Loop:
                    return start + (off % len + len) % len;
                case WrapMode.PingPong:
                    float p = (off % (2 * len) + 2 * len) % (2 * len);
                    return start + (p > len ? 2 * len - p : p);
                default:
                    return Math.Clamp(v, start, end);
            }
        }
    }
}
