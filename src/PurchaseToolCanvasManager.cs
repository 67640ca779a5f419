/*
 * Popup for buying three of one bomb tool for gold. Initialize records the tool type, fills name,
 * count, description, icon and price through the matching ProcessXTool method, and scales the
 * window up from zero; Reset repeats only the filling step, and the coin shop calls it after
 * adding coins. A purchase deducts itemPrice, adds defaultAddNum to the stored tool count, closes
 * the window and refreshes the level start canvas if one is found, or opens the coin shop when
 * gold is short.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PurchaseToolCanvasManager : MonoBehaviour
{
    [SerializeField] private Text toolName;
    [SerializeField] private Text number;
    [SerializeField] private Text description;
    [SerializeField] private Image icon;
    [SerializeField] private Text showPrice;
    [SerializeField] private SpriteScriptableObject SpriteAsset;

    [SerializeField] private Image shade;
    [SerializeField] private GameObject window;
    [SerializeField] private GameObject PurchaseCoinCanvasPrefab;

    /// <summary>
    /// m_type selects the ProcessXTool method; for any other type none of them runs, so itemPrice
    /// keeps its previous value, 0 if none ran before.
    /// </summary>
    private M_ElementTool_Type m_type;
    private int itemPrice;
    private const float shadeAlphaValue = 122f / 255f;  //阴影颜色的alpha值
    /// <summary>
    /// Each type costs a fixed price per purchase of defaultAddNum tools.
    /// </summary>
    private const int oneRowColumnPrice = 180;
    private const int TLPrice = 390;
    private const int hexagramPrice = 690;
    private const int defaultAddNum = 3;

    public void Reset()
    {
        switch(m_type)
        {
            case M_ElementTool_Type.oneColumnRow:
                ProcessFirstTool();
                break;

            case M_ElementTool_Type.TL:
                ProcessSecondTool();
                break;

            case M_ElementTool_Type.hexagram:
                ProcessThirdTool();
                break;

            default:
                break;
        }

        showPrice.text = itemPrice.ToString();
    }

    public void Initialize(M_ElementTool_Type type)
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopShow);

        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;

        this.m_type = type;

        switch (m_type)
        {
            case M_ElementTool_Type.oneColumnRow:
                ProcessFirstTool();
                break;

            case M_ElementTool_Type.TL:
                ProcessSecondTool();
                break;

            case M_ElementTool_Type.hexagram:
                ProcessThirdTool();
                break;

            default:
                break;
        }

        showPrice.text = itemPrice.ToString();

        ShadeAppear(0.3f);

        window.transform.localScale = Vector3.zero;
        DOTween.To(() => { return 0f; }, (float val) => {
            window.transform.localScale = new Vector3(val, val, 0f);
        }, 1f, 0.3f).OnComplete(() => {
            GetComponent<AnimationPlayOrder>().PlayStartAnimation();
        });
    }

    private void ProcessFirstTool()
    {
        this.itemPrice = oneRowColumnPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20030);
        number.text = "x" + defaultAddNum.ToString();
        description.text = LanguageManager.GetInstance().GetGameText(20031);
        // The icon is looked up in SpriteAsset by the ElementType name, and SetNativeSize resizes
        // the image to that sprite.
        icon.sprite = SpriteAsset.getFieldValue(ElementType.anyRowColumnBomb.ToString()) as Sprite;
        icon.SetNativeSize();
    }

    private void ProcessSecondTool()
    {
        this.itemPrice = TLPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20032);
        number.text = "x" + defaultAddNum.ToString();
        description.text = LanguageManager.GetInstance().GetGameText(20033);
        icon.sprite = SpriteAsset.getFieldValue(ElementType.TLBomb.ToString()) as Sprite;
        icon.SetNativeSize();
    }

    private void ProcessThirdTool()
    {
        this.itemPrice = hexagramPrice;
        toolName.text = LanguageManager.GetInstance().GetGameText(20034);
        number.text = "x" + defaultAddNum.ToString();
        description.text = LanguageManager.GetInstance().GetGameText(20035);
        icon.sprite = SpriteAsset.getFieldValue(ElementType.fiveBomb.ToString()) as Sprite;
        icon.SetNativeSize();
    }

    public void ClickCloseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);

        GetComponent<AnimationPlayOrder>().PlayEndAnimation();

        Common_Expand.delayCall(this, () => {
            LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopEnd);
        }, 0.3f);
        Common_Expand.delayCall(this, () => {
            ShadeDisappear(0.3f);
        }, 0.3f);
        // Close mirrors the open: after a 0.3 second delay that lets the end animation play, the
        // window shrinks from scale 1 to 0 and the object is destroyed on completion.
        DOTween.To(() => { return 1f; }, (float val) => {
            window.transform.localScale = new Vector3(val, val, 0f);
        }, 0f, 0.3f).OnComplete(() => {
            Destroy(gameObject);
        }).SetDelay(0.3f);
    }

    public void ClickPurchaseButton()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.UI_PushButton);

        int totalGold = M_GameData.GetPlayerGold();

        // Example: with 500 gold, buying a TL tool leaves 110 gold and raises that tool's count by
        // 3.
        if (totalGold >= itemPrice)
        {
            //购买成功
            M_GameData.SetPlayerGold(totalGold - itemPrice);
            //更新数据
            int currentToolNum = M_GameData.GetElementToolNumber(m_type);
            M_GameData.SetElementToolNumber(m_type, currentToolNum + defaultAddNum);

            // Destroy runs only after the delayed shrink tween, so the code below still runs on a
            // live object.
            ClickCloseButton();

            //更新道具数显
            GameObject levelStartCanvas = GameObject.Find("LevelStartCanvas(Clone)");
            // GameObject.Find matches the instantiated name among active objects, so the refresh
            // happens only when such a canvas is open.
            if (levelStartCanvas != null)
            {
                levelStartCanvas.GetComponent<LevelStartCanvasManager>().Reset(m_type);
            }
        }
        else
        {
            // The coin shop receives this window as its tool caller, so after coins are added it
            // calls Reset here to redraw the price.
            Instantiate(PurchaseCoinCanvasPrefab).GetComponent<PurchaseCoinCanvasManager>().Initialize(null, this, null);
        }

    }

    #region UI设定
    //阴影的出现
    private void ShadeAppear(float time)
    {
        // Shade alpha ramps from 0 to 122/255; ShadeDisappear reverses it, always starting from
        // full shade whatever the current alpha is.
        Color tempColor = shade.color;
        tempColor.a = 0f;
        shade.color = tempColor;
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
}
