// A friend of the user, as the friend list (friend.php?action=getDefineFriendList) gives it: every field a string.
public class GARLENOR_FriendsData
{
    public string userID;
    public string fNickName;
    public string fGold;
    public string fHeadID;
    public string fIsNew;       // "1" for a friend not yet seen
    public string fTotalExp;
    public string fTotalWin;
    public string fTotalLose;
    public string fTotalDraw;
    public string fYouWin;
    public string fYouLose;
    public string fYouDraw;
}
