/*
 * Base for UI panels that show and hide through a CanvasGroup's alpha and raycast blocking instead
 * of deactivating the object. Start adds the CanvasGroup, so Show or Hide must not run before
 * Start.
 */
using UnityEngine;

public class BasePanel : MonoBehaviour
{
    private CanvasGroup m_CanvasGroup;
    private bool isShow;
    public bool IsShow
    {
        get {
            return isShow;
        }
    }

    protected virtual void Start()
    {
        m_CanvasGroup = gameObject.AddComponent<CanvasGroup>();
    }

    public virtual void Show()
    {
        isShow = true;
        //通过透明度来决定显示 ，同时需要设置交互
        m_CanvasGroup.alpha = 1;
        m_CanvasGroup.blocksRaycasts = true;
    }

    public virtual void Hide()
    {
        isShow = false;
        //当隐藏的时候
        m_CanvasGroup.alpha = 0;
        m_CanvasGroup.blocksRaycasts = false;
    }
  
}
