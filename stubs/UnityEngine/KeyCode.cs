// Headless stand-in of the Unity engine: the key codes that the game reads (Unity's names).
namespace UnityEngine
{
    public enum KeyCode
    {
        None, Return, Escape, A,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, KeypadEnter,
        UpArrow, DownArrow, RightArrow, LeftArrow, Menu, Home, JoystickButton0
    }
}
