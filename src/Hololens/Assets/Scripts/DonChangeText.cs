/*
 * Sets a TextMesh's text and colour from string messages.
 */
using UnityEngine;

public class DonChangeText : MonoBehaviour
{ 
    public TextMesh DebugText;
    public void ChangeText(string msg)
    {
        DebugText.text = msg;
    }

    public void ChangeColor(string color)
    {
        // Exact, case-sensitive names only, so "red" or any other string gives white.
        if (color.Equals("Red")) DebugText.color = new Color32(208, 92, 92, 255);
        else if (color.Equals("Blue")) DebugText.color = new Color32(67, 108, 236, 255);
        else if (color.Equals("Green")) DebugText.color = new Color32(104, 208, 92, 255);
        else DebugText.color = Color.white;
    }
}
