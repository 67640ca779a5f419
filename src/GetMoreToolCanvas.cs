/*
 * Shows a purchase popup for a pack of three of one tool type, priced in gold by type: 180 for the
 * hammer, 390 for the fly broom and 690 for the magic cap. Initialize stores the tool type and the
 * ToolManager, fills in the text and icon, shows a banner ad and pops the window in. Purchasing
 * either deducts gold, adds the tools and closes the popup, or opens the coin shop when gold is
 * short. Closing shrinks the window, hides the banner and destroys the popup.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GetMoreToolCanvas : MonoBehaviour
{
    private ToolManager toolManager;
    /// <summary>
    /// Set by Initialize, and it selects both the price and the displayed content, so Reset depends
    /// on Initialize having run first.
    /// </summary>
    private M_Tool_Type toolType;

    [SerializeField]
    private Text toolName;
    [SerializeField]
    private Text number;
    [SerializeField]
    private Text description;
    [SerializeField]
    private Image icon;
    [SerializeField]
    private Text showPrice;

    [SerializeField] SpriteScriptableObject SpriteAsset;
    private int itemPrice;
    [SerializeField]
    private Image shade;
    [SerializeField]
    private GameObject window;
    [SerializeField]
    private GameObject PurchaseCoinCanvasPrefab;

    /// <summary>
    /// Target alpha for the shade overlay when fully shown.
    /// </summary>
    private const float shadeAlphaValue = 0.49019608f;
    private const int hammerPrice = 180;
    private const int flyBroomPrice = 390;
    private const int magicCapPrice = 690;
    /// <summary>
    /// Number of tools granted per purchase, and also the count shown as "x3".
    /// </summary>
    private const int defaultAddNum = 3;
    /// <summary>
    /// Reapplies the text, icon and price for the stored tool type, without the ad, sound or
    /// opening animation that Initialize adds. An unlisted type leaves the previous price and text
    /// in place.
    /// </summary>
    public void Reset()
    {
        switch (toolType)
        {
            case M_Tool_Type.Hammer:
                ProcessFirstTool();
                break;
            case M_Tool_Type.FlyBroom:
                ProcessSecondTool();
                break;
            case M_Tool_Type.MagicCap:
                ProcessThirdTool();
                break;
            default:
                break;
        }
        showPrice.text = itemPrice.ToString();
    }
    public void Initialize(M_Tool_Type m_toolType, ToolManager m_toolManager)
    {
        AdsManager.GetInstance().ShowBannerAds();
        this.toolType = m_toolType;
        this.toolManager = m_toolManager;
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopShow);
        this.gameObject.GetComponent<Canvas>().worldCamera = Camera.main;
        switch (toolType)
        {
            case M_Tool_Type.Hammer:
                ProcessFirstTool();
                break;
            case M_Tool_Type.FlyBroom:
                ProcessSecondTool();
                break;
            case M_Tool_Type.MagicCap:
                ProcessThirdTool();
                break;
            default:
                break;
        }
        showPrice.text = itemPrice.ToString();

        window.transform.localScale = Vector3.zero;
        ShadeAppear(0.3f);
        // The window grows from 0 to 1 over 0.3 s alongside the shade fade, and the
        // AnimationPlayOrder start animation plays only after the window reaches full size.
        DOTween.To(() => 0, val =>
        {
            window.transform.localScale = new Vector3(val, val, 0);

        }, 1, 0.3f).OnComplete(() =>
        {
            GetComponent<AnimationPlayOrder>().PlayStartAnimation();
        });

    }
    /// <summary>
    /// The two numbers passed to GetGameText are text IDs for the tool's name and description, and
    /// the icon uses the same AwardType sprite key as the daily reward for this tool.
    /// </summary>
    private void ProcessFirstTool()
    {
        this.itemPrice = hammerPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20036);
        number.text = "x" + defaultAddNum;
        description.text = LanguageManager.GetInstance().GetGameText(20037);

        icon.sprite = SpriteAsset.getFieldValue(AwardType.single.ToString()) as Sprite;
        icon.SetNativeSize();
    }
    private void ProcessSecondTool()
    {
        this.itemPrice = flyBroomPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20038);
        number.text = "x" + defaultAddNum;
        description.text = LanguageManager.GetInstance().GetGameText(20039);
        icon.sprite = SpriteAsset.getFieldValue(AwardType.oneColumn.ToString()) as Sprite;
        icon.SetNativeSize();
    }
    private void ProcessThirdTool()
    {
        this.itemPrice = magicCapPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20040);
        number.text = "x" + defaultAddNum;
        description.text = LanguageManager.GetInstance().GetGameText(20041);
        icon.sprite = SpriteAsset.getFieldValue(AwardType.all.ToString()) as Sprite;
        icon.SetNativeSize();
    }

    /// <summary>
    /// The end animation plays at once. After 0.3 s the close sound plays, the shade fades, and the
    /// window shrinks over 0.3 s. At about 0.6 s the banner ad is hidden and the popup is
    /// destroyed.
    /// </summary>
    public void ClickCloseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);
        GetComponent<AnimationPlayOrder>().PlayEndAnimation();
        float effectTime = 0.3f;
        Common_Expand.delayCall(this, () =>
        {
            LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopEnd);
        }, effectTime);

        Common_Expand.delayCall(this, () =>
        {
            ShadeDisappear(effectTime);
        }, effectTime);
        DOTween.To(() => 1, val =>
        {
            window.transform.localScale = new Vector3(val, val, 0);

        }, 0, 0.3f).SetDelay(effectTime).OnComplete(() =>
        {
            AdsManager.GetInstance().HideBannerAds();
            Destroy(gameObject);
        });

    }
    public void ClickPurchaseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);
        int playerGold = M_GameData.GetPlayerGold();
        // If the player has too little gold, the coin shop opens over the panel.
        if (playerGold >= itemPrice)
        {
            M_GameData.AddTool(toolType, defaultAddNum);
            M_GameData.SetPlayerGold(playerGold - itemPrice);
            // Tells the ToolManager that launched this popup to refresh its tool display after the
            // purchase, and then closes the popup through the normal close path.
            toolManager.ReFillTool();
            ClickCloseButton();

        }
        else
        {
            // This popup is passed to the coin shop, and it stays open underneath.
            Instantiate(PurchaseCoinCanvasPrefab).GetComponent<PurchaseCoinCanvasManager>().Initialize(null, null, this);
        }
    }

    /// <summary>
    /// Same fade pattern as the daily check popup, but always toward the fixed shadeAlphaValue on
    /// this popup's own shade.
    /// </summary>
    void ShadeAppear(float time)
    {
        Color tempColor = shade.color;
        tempColor.a = 0f;
        shade.color = tempColor;
        DOTween.To(() => 0, val =>
        {
            tempColor.a = val * shadeAlphaValue;
            shade.color = tempColor;
        }, 1, time);
    }
    void ShadeDisappear(float time)
    {
        Color tempColor = shade.color;
        DOTween.To(() => 1, val =>
        {
            tempColor.a = val * shadeAlphaValue;
            shade.color = tempColor;
        }, 0, time);
    }
}
