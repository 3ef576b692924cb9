/*
 * Draws a tachometer dial with a rotated needle in the bottom-right corner of the screen. It also
 * draws a button at the screen center that turns by 10 degrees per OnGUI call while it is held.
 */
using UnityEngine;

public class MotorGUI : MonoBehaviour
{
    public Texture2D arrow;
    public Texture2D tachoMeter;
    public float thisAngle=-150f;
    public GUISkin GUISkin;
    int gearst;

    float rotAngle = 0.0f;
    Vector2 pivotPoint;
    public GUIStyle button;



    void OnGUI()
    {
        GUI.skin = GUISkin;




        GUI.BeginGroup(new Rect(Screen.width - 260, Screen.height - 260, 800, 600));
        GUI.Label(new Rect(16, 16, 250, 250), tachoMeter);

        Matrix4x4 gm = GUI.matrix;
        // 141 is 16 plus half of 250, the center of the dial rect. Restoring the saved matrix
        // afterwards keeps this rotation off anything drawn later.
        GUIUtility.RotateAroundPivot(thisAngle, new Vector2(141, 141));
        GUI.DrawTexture(new Rect(16, 16, 250, 250), arrow);
        GUI.matrix = gm;
        GUI.EndGroup();

        pivotPoint = new Vector2(Screen.width / 2, Screen.height / 2);
        GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
        if (GUI.RepeatButton(new Rect(Screen.width / 2, Screen.height / 2, 50, 50), string.Empty, button))
        {
            rotAngle += 10;
        }
    }
}
