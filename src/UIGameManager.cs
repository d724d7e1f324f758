/// <summary>
/// @Purpose:游戏界面管理
/// </summary>
using UnityEngine;

public class UIGameManager : MonoBehaviour
{
    public static UIGameManager _instance;
    //购买状态
    public int isBuy;
    //是否已评论
    public int isShow;
    //是否打开提示
    public bool openHit;

    private void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// 显示提示
    /// </summary>
    public void OpenHit()
    {
    }

    /// <summary>
    /// 显示答案
    /// </summary>
    public void OpenAnswer()
    {
    }

    /// <summary>
    /// 打开商店评论页
    /// </summary>
    public void Comment()
    {
    }
}
