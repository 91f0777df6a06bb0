using UnityEngine;

public class FW_WordSources  {
	//合并题目
	public static string[] strPnormalQuestion;

	public static string strDui = "对";
	public static string strShengLi = "已经胜利";	
	public static string strChang = "场";
	
	public static string strPersonSpeak0 = "您还有";
	public static string strPersonSpeak1 = "秒答题";
	
	public static string strQuestionStart = "第";
	public static string strQuestionEnd = "题";
	
	public static string strPersonName = "游客";
	
	public static string strLarge0 = "争分夺秒:限定时间内答对10（12，15）道题";
	public static string strLarge1 = "少输当赢:限定时间内错题数不能超过3（2，1）道题";
	public static string strLarge2 = "步步惊心:限定时间内不能回答错误";
	public static string strLarge3 = "速度激情:限定时间内连续答对5（8，12）道题";
	
	public static string strRankOut50 = "您的排名在50名以后，请继续加油！";
	
	public static string strSSDSD = "个人排名：";
	public static string strSSDSD2 = "     成绩：";
	
	public static bool IsEnter()
	{
		bool b = false;
		if(IsUpKey(KeyCode.JoystickButton0) == 1||
			IsUpKey(KeyCode.Return) == 1||
			IsUpKey(KeyCode.KeypadEnter) == 1)
		{
			b = true;
			return b;
		}
		else
		{
			if(Input.GetKeyDown(KeyCode.JoystickButton0)||
			Input.GetKeyDown(KeyCode.Return)||
			Input.GetKeyDown(KeyCode.KeypadEnter)||
			Input.GetKeyDown(KeyCode.LeftArrow)||
			Input.GetKeyDown(KeyCode.RightArrow)||
			Input.GetKeyDown(KeyCode.UpArrow)||
			Input.GetKeyDown(KeyCode.DownArrow)||
			Input.GetKeyDown(KeyCode.Escape)||
			Input.GetKeyDown(KeyCode.Escape)||
			Input.GetKeyDown(KeyCode.Alpha0)||
			Input.GetKeyDown(KeyCode.Alpha1)||
			Input.GetKeyDown(KeyCode.Alpha2)||
			Input.GetKeyDown(KeyCode.Alpha3)||
			Input.GetKeyDown(KeyCode.Alpha4)||
			Input.GetKeyDown(KeyCode.Alpha5)||
			Input.GetKeyDown(KeyCode.Alpha6)||
			Input.GetKeyDown(KeyCode.Alpha7)||
			Input.GetKeyDown(KeyCode.Alpha8)||
			Input.GetKeyDown(KeyCode.Alpha9)||
			Input.GetKeyDown(KeyCode.Menu)||
			Input.GetKeyDown(KeyCode.Home))
			{}
			else
			{
				if(Input.anyKeyDown)
				{
					b = true;
				}				
			}
		}
		return b;
	}
	public static int IsUpKey(KeyCode key)		//按键是否按下并弹起
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		return 0;
	}
	public static int IsDownKey(KeyCode key)	//判断键盘是否按下
	{
		if(Input.GetKeyDown(key))
		{
			return 1;
		}
		return 0;
	}	
}
