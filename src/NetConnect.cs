/// <summary>
/// @Purpose:判断是否有网，有网就输出推荐图标，没网修改为输出没连接wifi的文字
/// </summary>
using UnityEngine;

public class NetConnect : MonoBehaviour
{
    //两个对应挂载位置
    public Transform startPos;
    public Transform endPos;
    /// <summary>
    /// Decided once in Awake: offline with isBuy 0 moves this object under endPos and shows it,
    /// otherwise it goes under startPos hidden. SetParent with false keeps its local layout, and
    /// UIGameManager._instance must already exist.
    /// </summary>
    private void Awake()
    {
        //没网,展示顶栏宣传2
        if (Application.internetReachability == NetworkReachability.NotReachable && UIGameManager._instance.isBuy == 0)
        {
            ShowNotNet();
        }
        //有网展示顶栏宣传1
        else
        {
            ShowRecommend();
        }
    }

    //有网情况
    public void ShowRecommend()
    {
        //每次隐藏网络补充模式SEEK，放入挂载位置
        transform.SetParent(startPos, false);
        gameObject.SetActive(false);
    }
    
    //没网情况
    public void ShowNotNet()
    {
        //将位置后放到固定位置，网络广告固定后
        transform.SetParent(endPos,false);
        gameObject.SetActive(true);
    }
}
