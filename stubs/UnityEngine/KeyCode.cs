// Headless stand-in of the Unity engine: the key codes that the game reads (Unity's names).
namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, A, B, C, D, E,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter,
        UpArrow, DownArrow, RightArrow, LeftArrow, Menu, Home,
        JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3,
        Mouse0, Mouse1
    }
}
