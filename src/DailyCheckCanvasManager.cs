/*
 * Runs the daily check-in popup: Start marks the first m_CurrentDay of seven day slots as checked
 * and rolls today's rewards, and on day index 6 it rolls three rewards instead of one.
 * initilization fades in the shade and pops the panel, then opens the confirm canvas, where one
 * reward object is spawned per entry in BonusDatas. ClickClaimPrize grants the rewards, advances
 * the stored day and then animates the rewards away before a large check mark lands on today's
 * slot. ClickCloseBtn shrinks the panel and destroys it. The rewards must be rolled in Start
 * before initilization runs, because the confirm canvas only reads BonusDatas.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyCheckCanvasManager : MonoBehaviour
{
    /// <summary>
    /// Each array is indexed by day, from 0 to 6, and both must hold at least seven entries because
    /// Start and ConfirmCanvasOut index them directly.
    /// </summary>
    [SerializeField] GameObject[] dateList;
    [SerializeField] GameObject[] giftList;
    [SerializeField] GameObject DailyCheckCanvas;
    [SerializeField] GameObject ConfirmCanvas;

    [SerializeField] Color checkedText;
    [SerializeField] Color checkedGift;

    [SerializeField] Transform toolParent;
    [SerializeField] GameObject toolPrefab;
    [SerializeField] Image shade;
    [SerializeField] GameObject bigCheck;
    [SerializeField] SpriteScriptableObject SpriteAsset;
    [SerializeField] GameObject closeBtn;

    /// <summary>
    /// Sum of Rates, computed once in Start, which sets the upper bound of the weighted roll in
    /// GetRandomData.
    /// </summary>
    float TotalRate;
    List<BonusData> BonusDatas = new List<BonusData>();//發放的獎勵種類

    /// <summary>
    /// Weight for each reward slot. Slot i maps to BonusType i + 1, so the last two slots have
    /// weight 0 and a roll below TotalRate never lands on them.
    /// </summary>
    float[] Rates = { 1f, 1f, 1f, 1f, 0, 0 };

    /// <summary>
    /// Copy of the stored daily bonus ID, taken in Start. ProcessPrize uses it to record rewards
    /// and ConfirmCanvasOut uses it to pick the slot to mark, even after the stored value has
    /// advanced.
    /// </summary>
    int m_CurrentDay;
    // Start is called before the first frame update
    void Start()
    {
        // Lets the screen-space camera canvas render through the scene's main camera.
        this.gameObject.GetComponent<Canvas>().worldCamera = Camera.main;
        TotalRate = 0;
        for (int i = 0, total = Rates.Length; i < total; i++)
        {
            TotalRate += Rates[i];
        }


        //初始化
        m_CurrentDay = M_GameData.GetDailyBonusID();
        // Days before the current ID count as already checked. For example, with m_CurrentDay = 2,
        // days 0 and 1 get the checked colours and their child check icon, and days 2 to 6 stay
        // white.
        for (int i = 0; i < 7; i++)
        {
            //還沒簽到的日期設定文字及方塊顏色
            if (m_CurrentDay <= i)
            {
                dateList[i].GetComponent<Text>().color = Color.white;
                giftList[i].GetComponent<Image>().color = Color.white;
                giftList[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            //已經簽到的日期設定文字及方塊顏色
            else
            {
                dateList[i].GetComponent<Text>().color = checkedText;
                giftList[i].GetComponent<Image>().color = checkedGift;
                giftList[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        // The big check mark stays hidden until ConfirmCanvasOut flies it onto today's slot after
        // the claim.
        bigCheck.gameObject.SetActive(false);
        BonusDatas.Add(GetRandomData());
        // The seventh day gives three rolled rewards. Because each roll advances the
        // PlayerDailyTimes guarantee counter, a first-ever visit on that day would get gold, then
        // the hammer, then one weighted roll.
        if (m_CurrentDay == 6)
        {
            BonusDatas.Add(GetRandomData());
            BonusDatas.Add(GetRandomData());
        }
    }

    //初始化今日獎勵，並出現今日獎勵物件
    public void initilization()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopShow);
        // The panel starts at zero scale, and the shade starts fully transparent, so the tween
        // below grows both from nothing.
        DailyCheckCanvas.transform.localScale = Vector3.zero;
        //背景設定淡入
        float time = 0.3f;
        float shadeAlphaValue = 0.49019608f;
        float delayTime = 0.5f;
        Color tempColor = shade.color;
        tempColor.a = 0;
        shade.color = tempColor;
        //DailyCheckID Panel彈出動畫
        DOTween.To(() => 0, val =>
            {
                DailyCheckCanvas.transform.localScale = new Vector3(val, val, 0);
                tempColor.a = val * shadeAlphaValue;
                shade.color = tempColor;
            }, 1, time).SetDelay(delayTime).OnComplete(() =>
            {
                // A further 0.5 s pause follows the pop, so the reward view appears about 1.3 s
                // after this call.
                Common_Expand.delayCall(this, () =>
                {
                    InitializeConfirmCanvas();
                }, delayTime);
            });
    }

    void InitializeConfirmCanvas()
    {
        ConfirmCanvas.SetActive(true);
        //近出現今日獎勵時播放音效
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.SecretGift);
        float shadeOutTime = 0.3f;
        // Fades the confirm canvas backdrop to alpha 200/255, and its start animation plays only
        // once that 0.3 s fade has finished.
        ShadeAppear(ConfirmCanvas.GetComponent<Image>(), 200.0f / 255, shadeOutTime);
        Common_Expand.delayCall(this, () =>
        {
            ConfirmCanvas.GetComponent<AnimationPlayOrder>().PlayStartAnimation();
        }, shadeOutTime);

        //獎勵物件生成
        for (int i = 0; i < BonusDatas.Count; i++)
        {
            // Each instance is stored in toolList so that ConfirmCanvasOut can animate it away
            // later. Its children are expected in the order effect, number, image.
            GameObject tool = Instantiate(toolPrefab, toolParent);
            tool.transform.localPosition = Vector3.zero;
            tool.transform.localScale = Vector3.one;
            // The bonus type is converted to an AwardType name, which is then used as the field
            // key for looking up the sprite.
            tool.GetComponentInChildren<Image>().sprite = SpriteAsset.getFieldValue(ConvertSpriteType(BonusDatas[i].Type)) as Sprite;
            tool.GetComponentInChildren<Image>().SetNativeSize();
            tool.GetComponentInChildren<Image>().transform.localScale = Vector3.one;
            tool.GetComponentInChildren<Text>().text = "x" + BonusDatas[i].Count.ToString();
            // Plays the "RC" Spine animation once and then queues "XH" on the same track to loop
            // after it.
            tool.GetComponentInChildren<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "RC", false);
            tool.GetComponentInChildren<Spine.Unity.SkeletonAnimation>().state.AddAnimation(0, "XH", true, 0);
            tool.GetComponentInChildren<Image>().transform.DOScale(new Vector3(3, 3, 1), 0.3f);
            toolList.Add(tool);

            // Grows each spawned reward from zero to full scale over the same 0.3 s used for the
            // backdrop fade.
            DOTween.To(() => 0, val =>
            {
                tool.transform.localScale = new Vector3(val, val, 0);

            }, 1, shadeOutTime);
        }
    }
    List<GameObject> toolList = new List<GameObject>();
    /// <summary>
    /// Maps a reward type to the sprite key name. Any type not listed, including Tool_Hat, falls
    /// back to the "all" sprite.
    /// </summary>
    string ConvertSpriteType(BonusType type)
    {
        switch (type)
        {
            case BonusType.Gold:
                return AwardType.money.ToString();
            case BonusType.Tool_Hammer:
                return AwardType.single.ToString();
            case BonusType.Tool_Broom:
                return AwardType.oneColumn.ToString();
            case BonusType.Tool_Hat:
                return AwardType.all.ToString();
            default:
                return AwardType.all.ToString();
        }

    }
    /// <summary>
    /// The first two rolls ever are fixed, tracked by the PlayerPrefs counter that defaults to 1:
    /// first 40 to 79 gold, since the int Range excludes its maximum, then one hammer. Later rolls
    /// are weighted. With TotalRate 4 and a roll of 2.5, the running sum reaches 1, 2 and then 3 at
    /// i = 2, so the result is (BonusType)3.
    /// </summary>
    BonusData GetRandomData()
    {
        BonusData data = new BonusData();
        //第1次保底是金幣
        if (PlayerPrefs.GetInt("PlayerDailyTimes", 1) == 1)
        {
            data.Type = BonusType.Gold;
            data.Count = UnityEngine.Random.Range(40, 80);
            PlayerPrefs.SetInt("PlayerDailyTimes", 2);
        }
        //第2次保底是工除
        else if (PlayerPrefs.GetInt("PlayerDailyTimes", 1) == 2)
        {
            data.Type = BonusType.Tool_Hammer;
            data.Count = 1;
            PlayerPrefs.SetInt("PlayerDailyTimes", 3);
        }
        else
        {
            float temp = 0;
            float tempRate = UnityEngine.Random.Range(0, TotalRate);//隨機取出數值
            for (int i = 0, total = Rates.Length; i < total; i++)
            {
                temp += Rates[i];
                //如果此值低於陣列中的數值，就從此筆數值取出獎品種類
                if (tempRate < temp)
                {
                    // Gold rewards get a random amount, and every other type is a single item.
                    data.Type = (BonusType)(i + 1);
                    //如果是金幣就取獎品數量
                    if (data.Type == BonusType.Gold)
                    {
                        data.Count = UnityEngine.Random.Range(40, 80);
                    }
                    else
                    {
                        data.Count = 1;
                    }

                    break;

                }
            }
        }

        return data;
    }

    /// <summary>
    /// Reverses the opening tween after a 0.3 s delay, scaling the panel and shade alpha back to 0.
    /// It then flags the daily check as finished for the map scene and destroys this popup.
    /// </summary>
    public void ClickCloseBtn()
    {
        LevelSounds.Instance.PlayAudio(M_Functions.M_AudioName.PopEnd);
        
        closeBtn.GetComponent<NewTween>().PlayOutAnimation();
        float shadeAlphaValue = 0.49019608f;
        Color tempColor = shade.color;
        float effectTime = 0.3f;
        float panelPopTime = 0.3f;
        //DailyCheckID Panel彈出動畫
        DOTween.To(() => 1, val =>
        {
            DailyCheckCanvas.transform.localScale = new Vector3(val, val, 0);
            tempColor.a = val * shadeAlphaValue;
            shade.color = tempColor;
        }, 0, panelPopTime).SetDelay(effectTime).OnComplete(() =>
        {
            MapSceneStatus.SetFinishDailyCheck(true);
            Destroy(this.gameObject);
        });
    }
    /// <summary>
    /// Grants the rewards before the exit animation starts, so the saved data is updated even if
    /// the animation is interrupted.
    /// </summary>
    public void ClickClaimPrize()
    {
        ProcessPrize();
        ConfirmCanvasOut();
    }
    /// <summary>
    /// Non-gold rewards are converted to a tool type by subtracting 2 from the bonus enum value.
    /// Each reward is recorded under consecutive indices that start at the current day. The stored
    /// ID then advances and wraps with modulo 7, so day 6 goes back to 0.
    /// </summary>
    void ProcessPrize()
    {
        for (int i = 0; i < BonusDatas.Count; i++)
        {
            if (BonusDatas[i].Type == BonusType.Gold)
            {
                M_GameData.AddPlayerGold(BonusDatas[i].Count);
            }
            else
            {
                M_GameData.AddTool((M_Tool_Type)((int)BonusDatas[i].Type - 2), 1);
            }
            M_GameData.SetBonusTypes(m_CurrentDay + i, BonusDatas[i].Type);
        }
        M_GameData.SetDailyBonusID((M_GameData.GetDailyBonusID() + 1) % 7);
    }

    private void ConfirmCanvasOut()
    {
        ConfirmCanvas.GetComponent<AnimationPlayOrder>().PlayEndAnimation();
        float shadeOutTime = 0.3f;
        float popupOutTime = 1f;
        float checkInTime = 0.5f;

        // Over 1 s, each reward's effect and count shrink to nothing while its image grows by 1.5x
        // and moves upward, easing InBack, by twice the screen height.
        foreach (GameObject item in toolList)
        {
            Transform toolEffect = item.transform.GetChild(0);
            Transform toolNumber = item.transform.GetChild(1);
            Transform toolImage = item.transform.GetChild(2);

            DOTween.To(() => 1, val =>
            {
                toolEffect.transform.localScale = new Vector3(val, val, 0);
                toolNumber.transform.localScale = new Vector3(val, val, 0);

            }, 0, popupOutTime);

            toolImage.transform.DOScale(toolImage.transform.localScale * 1.5f, popupOutTime);
            toolImage.transform.DOLocalMove(new Vector3(0, Screen.height * 2, 1), popupOutTime).SetEase(Ease.InBack);
        }
        // The backdrop starts fading only after the rewards have flown out, at 1 s.
        Common_Expand.delayCall(this, () =>
        {
            ShadeDisappear(ConfirmCanvas.GetComponent<Image>(), 200.0f / 255, shadeOutTime);
        }, popupOutTime);

        // At 1.3 s, after the backdrop fade, the confirm canvas hides, the close button animates
        // in, and the big check mark starts.
        Common_Expand.delayCall(this, () =>
        {
            ConfirmCanvas.SetActive(false);

            bigCheck.gameObject.SetActive(true);
            closeBtn.GetComponent<NewTween>().PlayInAnimation();

            bigCheck.transform.localScale = new Vector3(10, 10, 0);
            Vector3 startScale = bigCheck.transform.localScale;
            Vector3 startPosition = bigCheck.transform.localPosition;
            Debug.Log(bigCheck.transform.localScale - startScale);
            DOTween.To(() => 0, val =>
                        {
                            // Linear blend from the starting values to the target values: scale
                            // goes from 10 toward 1, so at val 0.5 it is 10 − 0.5 × 9 = 5.5.
                            // Position moves the same way toward today's gift slot.
                            bigCheck.transform.localScale = startScale - val * (startScale - Vector3.one);
                            bigCheck.transform.localPosition = startPosition - val * (startPosition - giftList[m_CurrentDay].transform.localPosition);
                        }, 1, checkInTime).OnComplete(() =>
                        {
                            // Today's slot takes the checked colours only after the check mark has
                            // landed on it.
                            dateList[m_CurrentDay].GetComponent<Text>().color = checkedText;
                            giftList[m_CurrentDay].GetComponent<Image>().color = checkedGift;
                        });
        }, shadeOutTime + popupOutTime);
    }

    /// <summary>
    /// Resets the given image to transparent, then raises its alpha to colorVal over the given
    /// time. The captured colour keeps the image's own RGB values.
    /// </summary>
    void ShadeAppear(Image shade, float colorVal, float time)
    {
        Color tempColor = shade.color;
        tempColor.a = 0f;
        shade.color = tempColor;
        DOTween.To(() => 0, val =>
        {
            tempColor.a = val * colorVal;
            shade.color = tempColor;
        }, 1, time);
    }
    /// <summary>
    /// Fades alpha from colorVal down to 0, keeping the image's current RGB values.
    /// </summary>
    void ShadeDisappear(Image shade, float colorVal, float time)
    {
        Color tempColor = shade.color;
        DOTween.To(() => 1, val =>
        {
            tempColor.a = val * colorVal;
            shade.color = tempColor;
        }, 0, time);
    }
}
