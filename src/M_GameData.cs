/*
 * Every value is a PlayerPrefs int under a fixed key: bools as 1 or 0, enums as their numbers, and
 * tool counts under keys built from the enum member's name, such as Tool_Hammer or ElementTool_TL.
 * A key never written reads as 0, except hearts. The Add methods read, add and write back.
 */
using UnityEngine;

// The player's saved data, all kept in PlayerPrefs.
public static class M_GameData
{
    // 0 Chinese, else English: the phone's language.
    public static int language
    {
        get { return Application.systemLanguage == SystemLanguage.Chinese ? 0 : 1; }
    }

    public static bool GetShowPrivacyAgreement()
    {
        return PlayerPrefs.GetInt("ShowPrivacyAgreement") == 1;
    }

    public static void SetShowPrivacyAgreement(bool agreed)
    {
        PlayerPrefs.SetInt("ShowPrivacyAgreement", agreed ? 1 : 0);
    }

    public static int GetDailyBonusID()
    {
        return PlayerPrefs.GetInt("DailyBonusID");
    }

    public static void SetDailyBonusID(int id)
    {
        PlayerPrefs.SetInt("DailyBonusID", id);
    }

    public static BonusType GetBonusTypes(int slot)
    {
        // Keys run BonusTypes0, BonusTypes1 and so on. An unwritten slot reads 0, which names no
        // BonusType member.
        return (BonusType)PlayerPrefs.GetInt("BonusTypes" + slot);
    }

    public static void SetBonusTypes(int slot, BonusType type)
    {
        PlayerPrefs.SetInt("BonusTypes" + slot, (int)type);
    }

    public static int GetPlayerGold()
    {
        return PlayerPrefs.GetInt("PlayerGold");
    }

    public static void SetPlayerGold(int gold)
    {
        PlayerPrefs.SetInt("PlayerGold", gold);
    }

    public static void AddPlayerGold(int gold)
    {
        // With 100 gold, AddPlayerGold(-30) saves 70; nothing stops the total from going below
        // zero.
        SetPlayerGold(GetPlayerGold() + gold);
    }

    public static int GetToolNumber(M_Tool_Type type)
    {
        return PlayerPrefs.GetInt("Tool_" + type);
    }

    public static void AddTool(M_Tool_Type type, int number)
    {
        // Renaming an M_Tool_Type member changes its key, so counts saved under the old name are
        // no longer read.
        PlayerPrefs.SetInt("Tool_" + type, GetToolNumber(type) + number);
    }

    public static int GetElementToolNumber(M_ElementTool_Type type)
    {
        return PlayerPrefs.GetInt("ElementTool_" + type);
    }

    public static void SetElementToolNumber(M_ElementTool_Type type, int number)
    {
        PlayerPrefs.SetInt("ElementTool_" + type, number);
    }

    // A new player has 5 hearts.
    public static int getHeart()
    {
        // The 5 applies only when the key is absent; a saved 0 stays 0.
        return PlayerPrefs.GetInt("Heart", 5);
    }

    public static void setHeart(int heart)
    {
        PlayerPrefs.SetInt("Heart", heart);
    }
}
