/// <summary>
/// @Purpose:为了测试网络实时监测
/// </summary>
using System.Collections;
using System.Collections.Generic;
using System.Security.Policy;
using UnityEngine;

public class Inter : MonoBehaviour
{
    // 必须为public（供Inspector面板赋值）
    public GameObject notNet;

    private void Start()
    {
        //开启协程
        StartCoroutine(Refresh());
    }
    /// <summary>
    /// Every 10 seconds checks connectivity and shows notNet only while the device is offline and
    /// UIGameManager._instance.isBuy is 0; otherwise it hides it, so a purchase or a returning
    /// connection clears the overlay at the next check.
    /// </summary>
    private IEnumerator Refresh()
    {
        // 无限循环
        while (true)
        {
            // The first check happens 10 seconds after Start, not at once.
            yield return new WaitForSeconds(10);

            if (Application.internetReachability == NetworkReachability.NotReachable && UIGameManager._instance.isBuy == 0)
            {
                // 断开连接
                if (!notNet.activeInHierarchy)
                {
                    notNet.SetActive(true);
                }
            }
            else
            {
                // 一直联网
                if (notNet.activeInHierarchy)
                {
                    notNet.SetActive(false);
                }
            }

        }
    }
}
