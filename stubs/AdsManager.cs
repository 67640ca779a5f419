// Stand-in for the game's ad service: no ads are shown. The banner is a flag, a reward ad counts as watched at
// once, and each AdsID's cooldown runs for real in game time.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum AdsID
{
    ads3
}

public class AdsManager
{
    public const float cooldownSeconds = 60f;
    static readonly AdsManager instance = new AdsManager();
    readonly Dictionary<AdsID, float> cooldownEnds = new Dictionary<AdsID, float>();

    public bool bannerShown { get; private set; }

    public static AdsManager GetInstance() => instance;

    public void ShowBannerAds() => bannerShown = true;

    public void HideBannerAds() => bannerShown = false;

    public bool HasAds(string adsType) => true;

    public void ShowRewardAds(Action onFinish, Action onFail) => onFinish();

    public void SetAdsCD(AdsID id) => cooldownEnds[id] = EngineLoop.time + cooldownSeconds;

    public bool CheckFinishAdsCD(AdsID id) => !cooldownEnds.TryGetValue(id, out float end) || EngineLoop.time >= end;
}
