// Replacement of the NGUI widgets that the game's scripts call (UILabel, UIInput, UISprite), written for this project.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

// A selected input takes the text typed into Input.inputString, as NGUI's does.
public class UIInput : MonoBehaviour
{
    public static TouchScreenKeyboard mKeyboard;
    public string value = "";
    public bool isSelected;

    void Update()
    {
        if (isSelected) value += Input.inputString;
    }
}
