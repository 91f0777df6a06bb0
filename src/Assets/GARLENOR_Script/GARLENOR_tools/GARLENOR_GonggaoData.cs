// A notice of the notices screen (GARLENOR_tools.allGonggaoList).
public class GARLENOR_GonggaoData
{
    public string notice;
    public string isNew;        // "1" for a notice not yet read
}
