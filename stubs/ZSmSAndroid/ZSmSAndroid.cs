// Stand-in for ZSmSAndroid, the game's native Android plugin (a device and billing service: web view, payment); no payment is ever made here.
using UnityEngine;

public class ZSmSAndroid
{
    // The answer the plugin gives to every payment: unpaid, unless a test sets this to true.
    public static bool bPaid = false;

    // The object that carries the shop's script (FW_ShopScript), which the plugin calls back by name.
    private const string strCallbackObject = "Main Camera";

    private static ZSmSAndroid instance;

    public static ZSmSAndroid Instance
    {
        get
        {
            if (instance == null)
                instance = new ZSmSAndroid();
            return instance;
        }
    }

    public ZSmSAndroid()
    {
    }

    // The web view: the URL goes to the engine's browser.
    public void StartWebView(string url)
    {
        Application.OpenURL(url);
    }

    // Buying goldAmount gold for price platform coins under the order orderId.
    public void OrderCall(string orderId, string productName, int goldAmount, int price)
    {
        AnswerPay();
    }

    // Buying platform coins.
    public void Recharge()
    {
        AnswerPay();
    }

    // The plugin's answer, sent by name to the shop's object as Unity's UnitySendMessage does: "TRUE" or "FALSE".
    private void AnswerPay()
    {
        GameObject go = GameObject.Find(strCallbackObject);
        if (go != null)
            go.SendMessage("messagePay", bPaid ? "TRUE" : "FALSE");
    }
}
