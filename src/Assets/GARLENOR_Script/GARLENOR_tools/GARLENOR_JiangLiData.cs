// An achievement of the rewards screen (GARLENOR_tools.allJiangLi), as achievement.php?action=getAchieve gives it: every field a string.
public class GARLENOR_JiangLiData
{
    public string name;
    public string compeleteLevel;
    public string lingquLevel;
    public string rank_number;
    public string vs_number;
    public string vs_win_number;
    public string vs_keep_win_number;
    public string blood_number;
}
