/*
 * Holds data for a floating text: its string, style, position, velocity and duration.
 */
using UnityEngine;


public class CombatText
{
    public string text;
    public GUIStyle style;
    public Vector3 position;
    public Vector3 velocity;
    public float duration;

    public CombatText()
    {
    }
}
