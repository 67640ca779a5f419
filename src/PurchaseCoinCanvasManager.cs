/*
 * Coin shop popup that the health and tool purchase windows open when gold is short. Initialize
 * stores the calling window, fills the price labels for the current language, fades in the shade
 * and slides the window down from above the screen to rest at y 0. A purchase button sets
 * productIndex, then ProcessPurchaseResult adds that pack's coins, asks the stored caller to Reset
 * so its buttons reflect the new gold, and closes. Closing slides the window below the screen and
 * destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PurchaseCoinCanvasManager : MonoBehaviour
{
    [SerializeField] private Image shade;
    [SerializeField] private GameObject window;
    [SerializeField] private Text[] normalItemList;
    [SerializeField] private GameObject loading;
    [SerializeField] private IAPManager iOSpurchase;

    /// <summary>
    /// The price lists and coinValueList are parallel by pack, so entry i of each describes the
    /// same pack and they must stay the same length.
    /// </summary>
    private float[] priceListChinese = new float[] { 6f, 30f, 50f, 68f, 88f};
    private float[] priceListEnglish = new float[] {0.99f,4.99f,9.99f,15.99f,19.99f };
    private int[] coinValueList = new int[] { 100, 600, 1200, 2000, 3000 };
    private const float shadeAlphaValue = 122f / 255f;  //阴影颜色的alpha值

    //召集哪个画布
    private PurchaseHealthCanvasManager callHealthCanvas;
    private PurchaseToolCanvasManager callToolCanvas;
    private GetMoreToolCanvas callMoreToolCanvas;

    private int productIndex;
    private bool notEnough = true;

    public void Initialize(PurchaseHealthCanvasManager p_callHealthCanvas, PurchaseToolCanvasManager p_callToolCanvas,GetMoreToolCanvas p_callMoreToolCanvas)
    {
        loading.SetActive(false);
        SetPrice();

        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopShow);

        this.callHealthCanvas = p_callHealthCanvas;
        this.callToolCanvas = p_callToolCanvas;
        this.callMoreToolCanvas = p_callMoreToolCanvas;

        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;

        float windowHeight = window.GetComponent<RectTransform>().sizeDelta.y;
        // The start height puts the window fully above the view: with Screen.height 1920 and
        // window height 800 it is (1920-800)/2+800 = 1360.
        float distance = (Screen.height - windowHeight) / 2 + windowHeight;
        Vector3 startPosition = new Vector3(window.transform.localPosition.x, distance, 0f);
        window.transform.localPosition = startPosition;

        ShadeAppear(0.3f);
        DOTween.To(() => { return distance; }, (float val) => {
            window.transform.localPosition = new Vector3(startPosition.x, val, 0f);
        }, 0f, 0.3f).OnComplete(() => {
            gameObject.GetComponent<AnimationPlayOrder>().PlayStartAnimation();
        });
    }

    private void SetPrice()
    {
        float[] tempPriceList;

        // Language 0 picks the first list; every other value falls back to the second.
        switch (M_GameData.language)
        {
            case 0:
                tempPriceList = priceListChinese;
                break;

            default:
                tempPriceList = priceListEnglish;
                break;
        }

        // The loop runs over the price list, so normalItemList needs at least five labels; each
        // label reads GetGameText(20014) followed by the price.
        for (int j = 0; j < tempPriceList.Length; j++)
            normalItemList[j].text = LanguageManager.GetInstance().GetGameText(20014) + tempPriceList[j].ToString();
    }

    public void ClickCloseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);

        GetComponent<AnimationPlayOrder>().PlayEndAnimation();

        float windowHeight = window.GetComponent<RectTransform>().sizeDelta.y;
        float distance = (Screen.height - windowHeight) / 2 + windowHeight;

        Vector3 startPosition = window.transform.localPosition;
        Common_Expand.delayCall(this, () => {
            LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopEnd);
        }, 0.3f);
        Common_Expand.delayCall(this, () => {
            ShadeDisappear(0.3f);
        }, 0.3f);
        // The tween starts from y 0, the rest position reached in Initialize, and waits 0.3
        // seconds alongside the sound and shade fade, so the close takes about 0.6 seconds before
        // Destroy.
        DOTween.To(() => { return 0f; }, (float val) => {
            window.transform.localPosition = new Vector3(startPosition.x, val, 0f);
        }, -distance, 0.3f).OnComplete(() => {
            Destroy(gameObject);
        }).SetDelay(0.3f);

        
    }

    //购买结果
    public void ClickPurchaseButton(int index)
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);

        //购物逻辑
        productIndex = index - 1;

        Debug.Log("here");

        // productIndex is index - 1, so button index 1 grants 100 coins and index 5 grants 3000;
        // only 1 to 5 stay inside coinValueList.
        ProcessPurchaseResult();
    }

    //购物以后的金币流转逻辑
    public void ProcessPurchaseResult()
    {
        //可以购买
        M_GameData.SetPlayerGold(M_GameData.GetPlayerGold() + coinValueList[productIndex]);
        //招回那些画布
        if(notEnough)
        {
            // The window that opened this shop is refreshed so its buttons are recomputed against
            // the new gold total.
            if (callHealthCanvas != null)
            {
                callHealthCanvas.Reset();
            }

            if (callToolCanvas != null)
            {
                callToolCanvas.Reset();
            }
            
            if(callMoreToolCanvas != null)
            {
                callMoreToolCanvas.Reset();
            }
        }


        ClickCloseButton();
    }

    public void FailedPurchase()
    {

    }

    #region UI设定
    //阴影的出现
    private void ShadeAppear(float time)
    {
        Color tempColor = shade.color;
        tempColor.a = 0f;
        shade.color = tempColor;
        // tempColor is captured by the lambda, so each step rewrites only alpha, ramping it from 0
        // to 122/255 as val goes from 0 to 1.
        DOTween.To(() => { return 0f; }, (float val) => {
            tempColor.a = val * shadeAlphaValue;
            shade.color = tempColor;
        }, 1f, time);
    }

    //阴影的消失
    private void ShadeDisappear(float time)
    {
        Color tempColor = shade.color;
        DOTween.To(() => { return 1f; }, (float val) => {
            tempColor.a = val * shadeAlphaValue;
            shade.color = tempColor;
        }, 0f, time);
    }
    #endregion

    #region loading画面的操作
    private void OpenLoading()
    {
        loading.SetActive(true);

        // LoadingEffect shows the text with one, two, three dots and then none, 0.5 seconds each,
        // forever; it runs on this component, so hiding the loading object does not end it.
        StartCoroutine(LoadingEffect());
    }

    private void CloseLoading()
    {
        loading.SetActive(false);
    }

    private IEnumerator LoadingEffect()
    {
        Text content = loading.GetComponentInChildren<Text>();
        string original = LanguageManager.GetInstance().GetGameText(20064);
        while (true)
        {
            content.text = original + ".";
            yield return new WaitForSeconds(0.5f);
            content.text = original + "..";
            yield return new WaitForSeconds(0.5f);
            content.text = original + "...";
            yield return new WaitForSeconds(0.5f);
            content.text = original;
            yield return new WaitForSeconds(0.5f);
        }
    }
    #endregion
}
