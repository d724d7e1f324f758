// Stand-in for Unity IAP (the billing side): 只有回调用到的类型，这里没有任何东西会完成购买
namespace UnityEngine.Purchasing
{
    public class Product
    {
    }

    public enum PurchaseFailureReason { UserCancelled }
}
