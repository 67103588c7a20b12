/*
 * Shows one banner colour swatch with a selection highlight: Initialize must run first to find the
 * two child sprites, SetBannerColor tints the swatch and clears the highlight, and OnSelect then
 * toggles the highlight on or off.
 */
using UnityEngine;
using LuaInterface;

using Orion.Framework;

class BannerColor : WindowControl
{
    UISprite spriteColor;
    UISprite spriteOnSelect;

    public override void Initialize()
    {
        spriteColor = transform.Find("Sprite_BannerColor").GetComponent<UISprite>();
        spriteOnSelect = transform.Find("Sprite_BannerColor/Sprite_OnSelect").GetComponent<UISprite>();
    }

    public void SetBannerColor(CitySystemBannerVo data)
    {
        if (data == null)
        {
            return;
        }

        spriteColor.color = data.BannerColor;

        spriteOnSelect.gameObject.SetActive(false);
    }

    public void OnSelect(bool isSelect)
    {
        spriteOnSelect.gameObject.SetActive(isSelect);
    }
}
