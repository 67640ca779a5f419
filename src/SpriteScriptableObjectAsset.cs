using System.Reflection;
using UnityEngine;

// The SpriteScriptableObject asset, with a blank placeholder sprite named after each field.
public static class SpriteScriptableObjectAsset
{
    public static SpriteScriptableObject Build()
    {
        SpriteScriptableObject asset = new SpriteScriptableObject { name = "SpriteAsset" };
        foreach (FieldInfo field in typeof(SpriteScriptableObject).GetFields())
        {
            if (field.FieldType == typeof(Sprite))
                field.SetValue(asset, new Sprite { name = field.Name });
        }
        return asset;
    }
}
