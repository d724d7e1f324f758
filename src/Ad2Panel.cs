using UnityEngine;
using UnityEngine.UI;

public class Ad2Panel : MonoBehaviour
{
    private Button closeBtn;
    // Start is called before the first frame update
    void Start()
    {
        closeBtn = transform.Find("bg/CloseBtn").GetComponent<Button>();
        closeBtn.onClick.AddListener(OnCloseBtn);
        // Hidden only after the listener is attached, so the panel starts invisible until other
        // code activates it.
        gameObject.SetActive(false);
    }
    private void OnCloseBtn() 
    {
        gameObject.SetActive(false);
    }
}
