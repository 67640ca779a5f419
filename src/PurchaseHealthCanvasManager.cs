/*
 * Popup for refilling hearts to the maximum of five, either at once with gold or one heart at a
 * time through a reward ad. Reset recomputes the purchase button, ad button, guide text and price
 * from the current hearts and gold; Initialize calls it, shows a banner ad and slides the window
 * in from above. When gold is short the coin shop is opened with this window as its caller, so it
 * can call Reset after coins are added. Closing slides the window off below, hides the banner and
 * destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class PurchaseHealthCanvasManager : MonoBehaviour
{
    [SerializeField] private Image shade;
    [SerializeField] private GameObject window;
    [SerializeField] private GameObject purchaseButton;
    [SerializeField] private Sprite[] buttonBackground;
    [SerializeField] private Text description;
    [SerializeField] private GameObject PurchaseCoinCanvasPrefab;
    [SerializeField] private Color[] buttonTextColor;
    [SerializeField] private Sprite[] buttonCoinIcon;
    [SerializeField] private GameObject adsButton;

    /// <summary>
    /// Each missing heart costs perHealthPrice gold, so the price grows with how far below
    /// maxHeartNum the player is.
    /// </summary>
    private const int maxHeartNum = 5;
    private const int perHealthPrice = 40;
    private const float shadeAlphaValue = 122f / 255f;  //阴影颜色的alpha值

    public void Reset()
    {
        SetPurchaseButton();
        SetAdsButton();
        SetDescription();
        SetPrice();
    }

    public void Initialize()
    {
        //让camera正确加载到画布上面
        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;
        //初始化播放弹出窗口的音效
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopShow);
        //该画面可以开启横幅广告
        AdsManager.GetInstance().ShowBannerAds();
        //以下函数是重置几个主要的显示项
        Reset();

        //窗口上升动画初始化
        float windowHeight = window.GetComponent<RectTransform>().sizeDelta.y;
        float distance = (Screen.height - windowHeight) / 2 + windowHeight;
        Vector3 startPosition = new Vector3(window.transform.localPosition.x, distance, 0f);
        window.transform.localPosition = startPosition;
        //播放阴影出现动画和窗口上升动画
        ShadeAppear(0.3f);
        DOTween.To(() => { return distance; }, (float val) => {
            window.transform.localPosition = new Vector3(startPosition.x, val, 0f);
        }, 0f, 0.3f).OnComplete(() => {
            gameObject.GetComponent<AnimationPlayOrder>().PlayStartAnimation();
        });
    }

    //购买按钮初始化函数
    //购买按钮需要初始化自身的可点击性，背景，文字颜色，通货图标，以及文字。
    private void SetPurchaseButton()
    {
        // Camera.main is reassigned here as well, so each Reset also rebinds the canvas camera.
        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;

        //爱心小于5允许可再次点击按钮，按钮为绿色
        if (M_GameData.getHeart() < maxHeartNum)
        {
            purchaseButton.GetComponent<Image>().sprite = buttonBackground[0];
            purchaseButton.GetComponent<Button>().interactable = true;
            purchaseButton.GetComponentInChildren<CustomOutline>().effectColor = buttonTextColor[0];
            purchaseButton.transform.GetChild(0).GetComponent<Image>().sprite = buttonCoinIcon[0];
            purchaseButton.transform.GetChild(0).GetComponent<Image>().color = Color.white;
        }
        //大于等于5禁止再次点击按钮，按钮为灰色
        else
        {
            purchaseButton.GetComponent<Image>().sprite = buttonBackground[1];
            purchaseButton.GetComponent<Button>().interactable = false;
            purchaseButton.GetComponentInChildren<CustomOutline>().effectColor = buttonTextColor[1];
            purchaseButton.transform.GetChild(0).GetComponent<Image>().sprite = buttonCoinIcon[1];
            Color coinColor = Color.white;
            coinColor.a *= 0.7f;
            purchaseButton.transform.GetChild(0).GetComponent<Image>().color = coinColor;
        }

        //如果检查到当前金币数不足
        if (M_GameData.GetPlayerGold() < MakePrice())
        {
            purchaseButton.GetComponent<Image>().sprite = buttonBackground[1];
            purchaseButton.GetComponent<Button>().interactable = false;
            purchaseButton.GetComponentInChildren<CustomOutline>().effectColor = buttonTextColor[1];
            purchaseButton.transform.GetChild(0).GetComponent<Image>().sprite = buttonCoinIcon[1];
            Color coinColor = Color.white;
            coinColor.a *= 0.7f;
            purchaseButton.transform.GetChild(0).GetComponent<Image>().color = coinColor;
        }
    }

    //引导文字
    private void SetDescription()
    {
        if (M_GameData.getHeart() < maxHeartNum)
        {
            // With 2 hearts this reads GetGameText(20042) + "3" + GetGameText(20043), the number
            // being the hearts still missing.
            description.text = LanguageManager.GetInstance().GetGameText(20042) + (maxHeartNum - M_GameData.getHeart()).ToString() + LanguageManager.GetInstance().GetGameText(20043);
        }
        else
        {
            description.text = LanguageManager.GetInstance().GetGameText(20001);
        }
    }

    //购买按钮上的价格
    private void SetPrice()
    {
        // MakePrice is 0 once hearts reach five or more, and the label then shows 200 instead of
        // 0.
        if (MakePrice() > 0)
            purchaseButton.GetComponentInChildren<Text>().text = MakePrice().ToString();
        else
            purchaseButton.GetComponentInChildren<Text>().text = 200.ToString();
    }

    #region 点击事件
    //购买的事件，想要给复活，计算怎么给复活后扣除正确的钱
    public void ClickPurchaseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);
        //如果金币比要购买的爱心的总价多
        int totalGold = M_GameData.GetPlayerGold();
        int specialPrice = MakePrice();

        // Buying always fills to maxHeartNum at the MakePrice cost; for example 1 heart costs 40 ×
        // 4 = 160 gold.
        if (totalGold >= specialPrice)
        {
            M_GameData.SetPlayerGold(totalGold - specialPrice);

            M_GameData.setHeart(maxHeartNum);
            ClickCloseButton();
        }

        else
        {
            // The coin shop receives this window as its health caller and calls Reset on it after
            // adding coins.
            Instantiate(PurchaseCoinCanvasPrefab).GetComponent<PurchaseCoinCanvasManager>().Initialize(this, null, null);
        }
    }

    /// <returns>爱心的价格</returns>
    public int MakePrice()
    {
        // Hearts above maxHeartNum fall to the else branch and cost 0, the same as exactly five.
        if (M_GameData.getHeart() <= maxHeartNum)
        {
            return perHealthPrice * (maxHeartNum - M_GameData.getHeart());
        }
        else
            return 0;
    }

    //关闭按钮事件
    public void ClickCloseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);

        GetComponent<AnimationPlayOrder>().PlayEndAnimation();

        //窗口下降动画
        float windowHeight = window.GetComponent<RectTransform>().sizeDelta.y;
        float distance = (Screen.height - windowHeight) / 2 + windowHeight;

        Vector3 startPosition = window.transform.localPosition;
        Common_Expand.delayCall(this, () => {
            LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopEnd);
        }, 0.3f);
        Common_Expand.delayCall(this, () => {
            ShadeDisappear(0.3f);
        }, 0.3f);
        // The tween starts at y 0, the rest position from Initialize, and waits 0.3 seconds for
        // the end animation; the banner is hidden only when the slide completes, just before
        // Destroy.
        DOTween.To(() => { return 0f; }, (float val) => {
            window.transform.localPosition = new Vector3(startPosition.x, val, 0f);
        }, -distance, 0.3f).OnComplete(() => {
            //该画面可以关闭横幅广告
            AdsManager.GetInstance().HideBannerAds();
            Destroy(gameObject);
        }).SetDelay(0.3f);
    }
    #endregion
    #region UI设定
    //阴影的出现
    private void ShadeAppear(float time)
    {
        Color tempColor = shade.color;
        tempColor.a = 0f;
        shade.color = tempColor;
        // tempColor is captured by the lambda, so each step rewrites only alpha, reaching 122/255
        // when val reaches 1.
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
    #region 广告初始化
    //广告按钮初始化函数
    private void SetAdsButton()
    {
        //广告3CD结束，并且有没有广告缓存准备的播放，体力不满，激活按钮
        if (AdsManager.GetInstance().CheckFinishAdsCD(AdsID.ads3) && AdsManager.GetInstance().HasAds("Reward") &&
            M_GameData.getHeart() < maxHeartNum)
        {
            adsButton.GetComponent<Image>().sprite = buttonBackground[0];
            adsButton.GetComponent<Button>().interactable = true;
            adsButton.GetComponentInChildren<CustomOutline>().effectColor = buttonTextColor[0];

        }
        else
        {
            adsButton.GetComponent<Image>().sprite = buttonBackground[1];
            adsButton.GetComponent<Button>().interactable = false;
            adsButton.GetComponentInChildren<CustomOutline>().effectColor = buttonTextColor[1];
        }
    }

    /// <summary>
    /// The ads3 cooldown is set as soon as the button is pressed, before the ad is shown; the
    /// reward callback adds one heart and calls Reset to refresh every control.
    /// </summary>
    public void ClickAdsButton()
    {
        //该页面设定广告的时间CD
        AdsManager.GetInstance().SetAdsCD(AdsID.ads3);
        //传回事件，表示广告播放完毕
        AdsManager.GetInstance().ShowRewardAds(() => { M_GameData.setHeart(M_GameData.getHeart() + 1); Reset(); }, null);
    }
    #endregion

}
