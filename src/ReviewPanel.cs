/*
 * Review prompt that finds its two buttons under bg, wires them and hides itself in Start.
 * Declining only hides it; accepting calls UIGameManager's Comment while isShow is 0, then sets
 * isShow to 1 and saves it under PersonData.isShow, so Comment runs at most once per saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviewPanel : MonoBehaviour
{
    private Button noThanksBtn;
    private Button reviewBtn;
    private int num;

    // Start is called before the first frame update
    void Start()
    {
        noThanksBtn = transform.Find("bg/NoThanksBtn").GetComponent<Button>();
        reviewBtn = transform.Find("bg/ReviewBtn").GetComponent<Button>();
        noThanksBtn.onClick.AddListener(OnNoThanksBtn);
        reviewBtn.onClick.AddListener(OnReviewBtn);
        gameObject.SetActive(false);
    }
    private void OnNoThanksBtn()
    {
        gameObject.SetActive(false);
    }
    private void OnReviewBtn()
    {
        if (UIGameManager._instance.isShow == 0)
        {
            UIGameManager._instance.Comment();
            UIGameManager._instance.isShow = 1;
            PlayerPrefs.SetInt(PersonData.isShow, UIGameManager._instance.isShow);
        }
        gameObject.SetActive(false);
    }
}
