/*
 * Shows a 25-second invite countdown, counting from when the object starts, after renaming itself
 * and playing a window sound. On timeout in the stats scene, it clears the loading and invite
 * objects. It then shows a refusal dialog naming the matched player, using the nickname from the
 * friends list or else the raw ID. The object destroys itself once the countdown ends.
 */
using UnityEngine;
using System;

public class GARLENOR_YaoQingDaoJiShiControl : MonoBehaviour
{

    public float yaoqingdaojishi_TimeBegin; //邀请倒计时开始时间

    public bool yaoqingdaojishi_Bool;       //是否开始邀请倒计时
    private float yaoqingdaojishi_TimeCount = 25f; //邀请倒计时所用时间
    void Start()
    {
        // The timeout branch finds and destroys this object by this name.
        gameObject.name = "yaoqingdaojishi";

        yaoqingdaojishi_Bool = true;
        yaoqingdaojishi_TimeBegin = Time.time;

        GARLENOR_tools.SoundPlay("Sound/window", false, gameObject, 1);
    }

    void Update()
    {
        if (yaoqingdaojishi_Bool)
        {
            //邀请倒计时已结束
            if (Time.time - yaoqingdaojishi_TimeBegin > yaoqingdaojishi_TimeCount)
            {
                //在统计界面时销毁等待界面
                if (GARLENOR_tools.nameCurentScene.Equals("GARLENOR_TongJiScene"))
                {
                    //等待界面
                    if (GameObject.Find("loading") != null)
                    {
                        Destroy(GameObject.Find("loading"));
                    }

                    //邀请按钮界面
                    if (GameObject.Find("yaoqingdaojishi") != null)
                    {
                        Destroy(GameObject.Find("yaoqingdaojishi"));
                    }

                    //弹出不同意的提示
                    if (GameObject.Find("notAgreeDialog") == null)
                    {
                        // Created only when no dialog with this name exists; the name set next is
                        // what the later Find calls rely on.
                        GameObject ga = (GameObject)GameObject.Instantiate(Resources.Load("notAgreeDialog", typeof(GameObject)));
                        ga.name = "notAgreeDialog";

                    }
                    //设置对方拒绝该匹配玩家的名字

                    String p_userId = GARLENOR_tools.matchUserID;
                    // Stays as the user ID when no friend entry matches it.
                    String p_matchNikeName = p_userId;

                    //找到被匹配人的昵称
                    for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
                    {
                        if (GARLENOR_tools.allFriendsList[i].userID.Equals(p_userId))
                        {
                            p_matchNikeName = GARLENOR_tools.allFriendsList[i].fNickName;
                            break;
                        }
                    }

                    //设置内容，如果对方昵称过长，部分使用..
                    if (p_matchNikeName.Length > 7)
                    {
                        // Names over 7 characters keep their first 7 followed by "..", so a
                        // 10-character name shows 7 then "..".
                        GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>"+ p_matchNikeName.Substring(0,7)+"..</color>" + WordSources.str2_DuiZhanModelScene;
                    }
                    else
                    {
                        GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text ="<color=#ae5da1>"+ p_matchNikeName+"</color>" + WordSources.str2_DuiZhanModelScene;
                    }

                    // Centres the dialog in x and y but keeps its depth.
                    GameObject.Find("notAgreeDialog").transform.position = new Vector3(0, 0, GameObject.Find("notAgreeDialog").transform.position.z);

                }

                // Runs in every scene once time is up, not only the stats scene.
                Destroy(gameObject);
            }
            else
            {
                // The int cast truncates the remaining time: 25 - 3.4 = 21.6 shows as 21.
                GameObject.Find("daojishi").GetComponent<TextMesh>().text = "" + (int)(yaoqingdaojishi_TimeCount - (Time.time - yaoqingdaojishi_TimeBegin));
            }
        }
    }
}
