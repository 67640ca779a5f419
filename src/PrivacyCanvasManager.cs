/*
 * Shows a consent panel that grows into view on start and closes by shrinking and destroying
 * itself, whichever button is used; only the agree button records the consent flag before closing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PrivacyCanvasManager : MonoBehaviour
{
    [SerializeField] private Transform background;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;

        background.localScale = Vector3.zero;
        background.DOScale(Vector3.one, 0.7f)
            .SetEase(Ease.OutBack)
            .OnComplete(()=> {
                gameObject.GetComponent<AnimationPlayOrder>().PlayStartAnimation();
            });
    }

    public void ClickAgreeButton()
    {
        M_GameData.SetShowPrivacyAgreement(true);
        CloseCanvas();
    }

    public void ClickDisagreeButton()
    {
        CloseCanvas();
    }

    private void CloseCanvas()
    {
        gameObject.GetComponent<AnimationPlayOrder>().PlayEndAnimation();
        // The shrink is passed 0.5 seconds through Common_Expand.delayCall so the end animation
        // started above can play first.
        Common_Expand.delayCall(this, ()=> {
            background.DOScale(Vector3.zero, 0.7f)
                .SetEase(Ease.InBack)
                .OnComplete(() => {
                    Destroy(gameObject);
                });
        }, 0.5f);
    }
}
