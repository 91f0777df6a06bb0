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

// As NGUI's in the game's Android build: a selected input opens the on-screen keyboard, which takes the text
// typed into Input.inputString and closes when the input is no longer selected; the input's Label shows its value.
public class UIInput : MonoBehaviour
{
    public static TouchScreenKeyboard mKeyboard;
    public string value = "";
    public bool isSelected;
    TouchScreenKeyboard keyboard;

    void Update()
    {
        if (isSelected)
        {
            if (keyboard == null) mKeyboard = keyboard = new TouchScreenKeyboard { text = value, active = true };
            value = keyboard.text += Input.inputString;
        }
        else if (keyboard != null)
        {
            keyboard.active = false;
            keyboard = mKeyboard = null;
        }
        transform.FindChild("Label").GetComponent<UILabel>().text = value;
    }
}
