// A card picture of a child packet (GARLENOR_tools.allGARLENOR_ChildPicData).
public class GARLENOR_ChildPicData
{
    public string filePath;
}
