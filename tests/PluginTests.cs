/*
 * Exercises small plugin classes directly: a byte slot, TweenUpdate cycling a child sprite's name,
 * ViewTree's static go, and the three Korean recharge utilities. The recharge utilities map a
 * store name and an amount string to a product id. Objects are built through the Unity stub, and
 * Host.Frame advances one frame.
 */
using Assets.Plugins.SDKManager;
using com.game.module;
using UnityEngine;
using Xunit;

public class PluginTests : World
{
    [Fact]
    public void TssSdtByteSlotGivesBackEachByteWritten()
    {
        TssSdtByteSlot slot = new TssSdtByteSlot();
        // Repeated values and both ends of the byte range are included, so a slot that only kept
        // changes or clipped values would fail.
        foreach (byte value in new byte[] { 0, 7, 7, 255, 128, 1, 42, 42 })
        {
            slot.SetValue(value);
            Assert.Equal(value, slot.GetValue());
        }
    }

    [Fact]
    public void TweenUpdateStepsEveryFifthUpdateWrapsAndClearsWhileInactive()
    {
        GameObject go = new GameObject("tween");
        UISprite picture = new GameObject("0").AddComponent<UISprite>();
        picture.transform.parent = go.transform;
        go.AddComponent<TweenUpdate>();
        // The expected name follows update/5 - 1 taken mod 10. At update 5 it is 1_00000, at 10 it
        // is 1_00001, and at 55 (10 mod 10 = 0) it wraps back to 1_00000. Frames between steps are
        // checked only before update 5, where the name must still be empty.
        for (int update = 1; update <= 55; update++)
        {
            Host.Frame();
            if (update % 5 == 0)
            {
                Assert.Equal("1_0000" + ((update / 5 - 1) % 10), picture.spriteName);
            }
            else if (update < 5)
            {
                Assert.Equal(string.Empty, picture.spriteName);
            }
        }
        // After deactivation, a single further frame must clear the sprite name.
        go.SetActive(false);
        Host.Frame();
        Assert.Equal(string.Empty, picture.spriteName);
    }

    [Fact]
    public void ViewTreeGoIsTheLastToWake()
    {
        // Both objects are already in the scene, so each ViewTree wakes during AddComponent and
        // the static keeps whichever woke last.
        new GameObject("first").AddComponent<ViewTree>();
        GameObject second = new GameObject("second");
        second.AddComponent<ViewTree>();
        Assert.Same(second, ViewTree.go);
    }

    [Fact]
    public void KoreaPlatformRechargeUtilMapsStoresAndAmounts()
    {
        Assert.Equal("000001", KoreaPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", "165"));
        Assert.Equal("1000010381", KoreaPlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR", "5500"));
        Assert.Equal("0910020796", KoreaPlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR", "550"));
        Assert.Equal("24", KoreaPlatformRechargeUtil.SetNStoreBuyId("250"));
        Assert.Equal("27", KoreaPlatformRechargeUtil.SetTStoreBuyId("2750"));
        // A Kakao store name passed to the plain utility, or an amount missing from its table,
        // gives an empty string rather than an exception.
        Assert.Equal(string.Empty, KoreaPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR_ForKakao", "165"));
        Assert.Equal(string.Empty, KoreaPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", "100"));
        Assert.Equal(string.Empty, KoreaPlatformRechargeUtil.SetNStoreBuyId("100"));
    }

    [Fact]
    public void KoreaKakaoPlatformRechargeUtilMapsStoresAndAmounts()
    {
        Assert.Equal("4399god_1650", KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR_ForKakao", "1650"));
        Assert.Equal("1000013150", KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR_ForKakao", "165"));
        Assert.Equal("0910025093", KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR_ForKakao", "5500"));
        Assert.Equal("39", KoreaKakaoPlatformRechargeUtil.SetNStoreBuyId("550"));
        Assert.Equal("41", KoreaKakaoPlatformRechargeUtil.SetTStoreBuyId("2750"));
        // The Kakao utility accepts only the _ForKakao store names. A plain store name, or a null
        // one, gives an empty string.
        Assert.Equal(string.Empty, KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", "165"));
        Assert.Equal(string.Empty, KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage(null, "165"));
        Assert.Equal(string.Empty, KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR_ForKakao", "999"));
        Assert.Equal(string.Empty, KoreaKakaoPlatformRechargeUtil.SetTStoreBuyId("999"));
    }

    [Fact]
    public void KoreaUnitePlatformRechargeUtilMapsStoresAndAmounts()
    {
        // The unite utility takes the plain store names, like the first utility, but gives
        // different ids for them.
        Assert.Equal("000005", KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", "2750"));
        Assert.Equal("1000010377", KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR", "250"));
        Assert.Equal("0910020799", KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR", "5500"));
        Assert.Equal("26", KoreaUnitePlatformRechargeUtil.SetNStoreBuyId("1650"));
        Assert.Equal("23", KoreaUnitePlatformRechargeUtil.SetTStoreBuyId("165"));
        Assert.Equal(string.Empty, KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Astore_KR", "165"));
        Assert.Equal(string.Empty, KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR", "1"));
        Assert.Equal(string.Empty, KoreaUnitePlatformRechargeUtil.SetTStoreBuyId("1"));
    }
}
