using UnityEngine;
using  UnityEngine.Purchasing;
public class IAPManager : MonoBehaviour
{
    //等待画面
    public GameObject waitPanel;
    //购买状态
    public int isBuy;

    #region 其它

    /// <summary>
    /// 显示等待画面(5秒自动取消)
    /// </summary>
    public void ShowWaitPanel()
    {
        //先取消自动关闭
        CancelInvoke("HideWaitPanel");

        //等待画面显示
        waitPanel.SetActive(true);

        //隔五秒关闭画面
        Invoke("HideWaitPanel", 5f);
    }

    /// <summary>
    /// 隐藏等待画面
    /// </summary>
    private void HideWaitPanel()
    {
        waitPanel.SetActive(false);
    }

    #endregion

    /// <summary>
    /// 购买成功回调
    /// </summary>
    /// <param name="product">Product.</param>
    public void OnPurchaseComplete1(Product product)
    {
        //关闭WaitPanel
        HideWaitPanel();
    }
    /// <summary>
    /// 购买成功回调
    /// </summary>
    /// <param name="product">Product.</param>
    public void OnPurchaseComplete2(Product product)
    {
        //关闭WaitPanel
        HideWaitPanel();
    }
    /// <summary>
    /// 购买成功回调
    /// </summary>
    /// <param name="product">Product.</param>
    public void OnPurchaseComplete3(Product product)
    {
        //关闭WaitPanel
        HideWaitPanel();
    }
    /// <summary>
    /// 购买成功回调（去广告）
    /// </summary>
    /// <param name="product">Product.</param>
    public void OnPurchaseRemove(Product product)
    {
        //保存购买状态
        PlayerPrefs.SetInt("ZTSSXS10isBuy", 1);
        // Requires UIGameManager._instance to exist when the store calls back.
        UIGameManager._instance.isBuy = 1;
        UIGameManager._instance.openHit = true;
        UIGameManager._instance.OpenHit();
        UIGameManager._instance.OpenAnswer();

        //关闭WaitPanel
        HideWaitPanel();
    }

    /// <summary>
    /// 购买失败回调
    /// </summary>
    /// <param name="product">Product.</param>
    /// <param name="reason">Reason.</param>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        HideWaitPanel();
    }

}
