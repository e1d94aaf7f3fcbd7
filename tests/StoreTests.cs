/*
 * Tests Store's character paging, purchases and gun equip states, which all live in PlayerPrefs
 * keys. Shop builds a store with three characters and a score Text and makes Previous active
 * first, so Start is seen hiding it. Later facts set the keys directly, call a store method and
 * read the keys and buttons back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Host
{
    Store store;

    void Shop()
    {
        store = Fill(new GameObject("store").AddComponent<Store>());
        store.flyMans = Objects(3);
        store.finalscore = new GameObject("score").AddComponent<Text>();
        store.Previous.SetActive(true);
        Engine.Step(0);
    }

    [Fact]
    public void StartAndButtonsPageThroughTheCharacters()
    {
        Shop();
        Assert.Equal(0, store.weaponSelected);
        Assert.True(store.Next.activeSelf);
        Assert.False(store.Previous.activeSelf);
        // A first Start saves mainpower as 1; once 0 is saved, a new Start keeps it.
        Assert.Equal(1, PlayerPrefs.GetFloat("mainpower"));
        PlayerPrefs.SetFloat("mainpower", 0);
        PlayerPrefs.SetInt("totalpoints", 250);
        Shop();
        Assert.Equal(0, PlayerPrefs.GetFloat("mainpower"));
        Assert.Equal("250", store.finalscore.text);
        Assert.Equal(1, PlayerPrefs.GetInt("selcted"));

        store.Button("nextB");
        Assert.True(store.flyMans[1].activeSelf && store.Previous.activeSelf && store.Next.activeSelf);
        Assert.False(store.flyMans[0].activeSelf || store.flyMans[2].activeSelf);
        // Selection follows ownership each frame: selcted stays 1 until man2 is 1, becomes 2, then
        // 3 once man3 is 2.
        Engine.Step(0.125f);
        Assert.Equal(1, PlayerPrefs.GetInt("selcted"));
        PlayerPrefs.SetInt("man2", 1);
        Engine.Step(0.125f);
        Assert.Equal(2, PlayerPrefs.GetInt("selcted"));
        store.Button("nextB");
        // On the last character Next hides.
        Assert.False(store.Next.activeSelf);
        PlayerPrefs.SetInt("man3", 2);
        Engine.Step(0.125f);
        Assert.Equal(3, PlayerPrefs.GetInt("selcted"));
        // An unknown button name leaves weaponSelected at 2.
        store.Button("other");
        Assert.Equal(2, store.weaponSelected);
        store.Button("prevB");
        store.Button("prevB");
        Assert.True(store.flyMans[0].activeSelf && store.Next.activeSelf);
        Assert.False(store.Previous.activeSelf || store.flyMans[1].activeSelf);
    }

    [Fact]
    public void BuyingTakesPointsOnlyWhenThereAreEnough()
    {
        Shop();
        // 2999 is one point below the 3000 in the sum further down, and no character purchase goes
        // through.
        PlayerPrefs.SetInt("totalpoints", 2999);
        store.Buy_man_1();
        store.Buy_man_2();
        Assert.Equal((0, 0, 2999), (PlayerPrefs.GetInt("man2"), PlayerPrefs.GetInt("man3"), PlayerPrefs.GetInt("totalpoints")));
        // Buying a gun without enough points opens the in-app panel and leaves both gun keys at 0.
        store.BuyGun_1();
        Assert.True(store.inapp.activeSelf);
        store.inappClose();
        store.BuyGun_2();
        Assert.True(store.inapp.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("gun") + PlayerPrefs.GetInt("gun1"));

        // The four purchases below together spend all 25000 points, leaving 0.
        PlayerPrefs.SetInt("totalpoints", 3000 + 10000 + 6000 + 6000);
        store.inappClose();
        store.Buy_man_1();
        Assert.True(store.upgradeRedBtn.activeSelf);
        store.Buy_man_2();
        store.BuyGun_1();
        store.BuyGun_2();
        // Owning the third character stores 2 under man3, not 1.
        Assert.Equal((1, 2, 1, 1, 0), (PlayerPrefs.GetInt("man2"), PlayerPrefs.GetInt("man3"), PlayerPrefs.GetInt("gun"), PlayerPrefs.GetInt("gun1"), PlayerPrefs.GetInt("totalpoints")));
        Assert.True(store.upgradeBlueBtn.activeSelf && store.EquipGunPlayer2Button.activeSelf && store.EquipGun3.activeSelf);
        Assert.False(store.inapp.activeSelf);
    }

    [Fact]
    public void UpgradeAndEquipFollowTheGunState()
    {
        Shop();
        // Gun state 0 shows Equip1 and Equip2, 1 shows both dequip buttons, and 2 shows both equip
        // buttons.
        foreach (int state in new[] { 0, 1, 2 })
        {
            PlayerPrefs.SetInt("gun", state);
            PlayerPrefs.SetInt("gun1", state);
            foreach (GameObject button in new[] { store.Equip1, store.Equip2, store.EquipGunPlayer2Button, store.DequipGunPlayer2Button, store.EquipGun3, store.DequipGun3 })
                button.SetActive(false);
            store.upgrade_2();
            store.upgrade_3();
            Assert.True(store.power2.activeSelf && store.gun1.activeSelf && store.power3.activeSelf && store.gun2.activeSelf);
            Assert.Equal((state == 0, state == 0, state == 1, state == 1), (store.Equip1.activeSelf, store.Equip2.activeSelf, store.DequipGunPlayer2Button.activeSelf, store.DequipGun3.activeSelf));
            Assert.Equal((state == 2, state == 2), (store.EquipGunPlayer2Button.activeSelf, store.EquipGun3.activeSelf));
        }

        // weaponSelected 1 acts on the "gun" key and 2 on "gun1": De_EquipGun turns 1 into 2 and
        // leaves 0 alone, and EquipGun turns 2 back into 1.
        foreach ((int shown, string gun) in new[] { (1, "gun"), (2, "gun1") })
        {
            store.weaponSelected = shown;
            PlayerPrefs.SetInt(gun, 0);
            store.De_EquipGun();
            Assert.Equal(0, PlayerPrefs.GetInt(gun));
            PlayerPrefs.SetInt(gun, 1);
            store.De_EquipGun();
            Assert.Equal(2, PlayerPrefs.GetInt(gun));
            store.EquipGun();
            Assert.Equal(1, PlayerPrefs.GetInt(gun));
        }
    }

    [Fact]
    public void IronManPowerShowsOrGrowsThePower()
    {
        Shop();
        store.ManPowerImg.SetActive(false);
        // With mainpower at 1 the power image shows and is gone within 1.5 s; at 0 the call adds
        // 0.5 instead and leaves the image off.
        store.IronManPower();
        Assert.True(store.ManPowerImg.activeSelf);
        Run(1.5f);
        Assert.False(store.ManPowerImg.activeSelf);
        PlayerPrefs.SetFloat("mainpower", 0);
        store.IronManPower();
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("mainpower"));
        Assert.False(store.ManPowerImg.activeSelf);
    }
}
