// A friend of the user, as the friend list (friend.php?action=getDefineFriendList) gives it: every field a string.
public class GARLENOR_FriendsData
{
    public string userID;
    public string fNickName;
    public string fGold = "0";
    public string fHeadID = "0";
    public string fIsNew = "0";       // "1" for a friend not yet seen
    public string fTotalExp = "0";
    public string fTotalWin = "0";
    public string fTotalLose = "0";
    public string fTotalDraw = "0";
    public string fYouWin = "0";
    public string fYouLose = "0";
    public string fYouDraw = "0";
}
