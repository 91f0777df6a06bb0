// A question packet of the main menu (GARLENOR_tools.allGARLENOR_PacketInfo): its names and its loaded icons.
using UnityEngine;

public class GARLENOR_PacketInfo
{
    public string id;
    public string package;
    public string name;
    public string nameStar0;
    public string nameStar1;
    public string nameStar2;
    public WWW wwwLoadIcon0;
    public WWW wwwLoadIcon1;
    public WWW wwwLoadIcon2;
}
