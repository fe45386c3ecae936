/*
 * xUnit tests that drive the scripts through Scene commands, as the console host does. Managers,
 * the player and the game state are static and shared, so each test rebuilds the menu and resets
 * the statics it depends on; tests within one class run one after another. Output swaps
 * Console.Out to capture what commands print, such as ad, Android and sound lines, and then
 * restores it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
    static string Output(params string[] commands) {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        foreach (string command in commands) {
            Scene.Command(command);
        }
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void BuyTakesCoinsOnlyWhenThePlayerHasEnough() {
        PlayerRManager.player.coins = 100;
        Assert.Equal(2, Shop.Buy(2, 50));
        Assert.Equal(0, PlayerRManager.player.coins);
        Assert.Equal(0, Shop.Buy(1, 1));
        Assert.Equal(0, PlayerRManager.player.coins);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(2, false)]
    public void GamePlayStartEquipsTheNewPlayersGunsAndStartsTheGame(int ydcount, bool equipped) {
        GameR.weaponManager = new WeaponManagerR();
        Scene.LoadMenu(0, ydcount);
        Application.LoadLevelAsync("map1");
        Scene.LoadMap();
        MonoBehaviour.Frame();
        Assert.Equal(new[] { false, false, equipped, equipped }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, GameR.weaponManager.CheckCurGunEquiped));
        Assert.Equal(100, PlayerRManager.player.blood);
        Assert.Same(GamePlayR.gameRes.weapons, GameR.weaponManager.weaponsPref);
        Assert.Same(GamePlayR.gameRes.maps, GameR.mapManager.mapsPref);
        Assert.Same(GamePlayR.gameRes.decoy, GameR.propManager.decoyPref);
        Assert.Equal(GameState.GAME, GameR.gameState);
    }

    [Fact]
    public void TabButtonOpensTheStoreAndTheBackKeyLeavesIt() {
        GameR.propManager.getMedical().setCount(2, false);
        Scene.LoadMenu(2000);
        Store store = Store.storeScript;
        Scene.Command("Defense");
        Assert.Equal(GameState.DEFENSE, GameR.gameState);
        Assert.False(Menu.menuScript.menuObj.activeSelf);
        Assert.True(store.storeObj.activeSelf);
        Assert.Equal(new[] { false, false, false, true, false }, Array.ConvertAll(new[] { store.map, store.weapon, store.shop, store.defense, store.set }, panel => panel.activeSelf));
        Assert.Equal("Defense", store.labelName.text);
        Assert.Equal("2000", store.coins.text);
        Assert.Equal("2", store.medical.text);
        Assert.Same(store.DefenseObj.transform, store.Choose.parent);

        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Scene.Command("back");
        Assert.Equal(GameState.MENU, GameR.gameState);
        Assert.False(store.storeObj.activeSelf);
        Assert.True(Menu.menuScript.menuObj.activeSelf);
        Assert.False(quit);
        Scene.Command("back");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void PlayOpensLevelSelectionThenLoadsTheLevelReachedOrPicked() {
        Scene.LoadMenu(0, 0, 5, 7, 0, 3);
        GameR.mapManager.SetCurMapIndex(2);
        GangsterManagerS.curSelectLevel = -1;
        Scene.Command("Weapon");
        Scene.Command("Play");
        Assert.Equal(GameState.LEVEL, GameR.gameState);
        Assert.True(LevelS.levelScript.levelObj.activeSelf);
        Scene.Command("back");
        Assert.Equal(GameState.WEAPON, GameR.gameState);
        Assert.False(LevelS.levelScript.levelObj.activeSelf);

        Scene.Command("Play");
        Scene.Command("Play");
        Assert.Equal(7, GangsterManagerS.curSelectLevel);
        Assert.True(Store.storeScript.loading.activeSelf);
        Assert.Equal("map2", Application.loadedLevelName);
        Scene.Command("Level4");
        Scene.Command("Play");
        Assert.Equal(4, GangsterManagerS.curSelectLevel);
    }

    [Fact]
    public void MapTabShowsTheSavedLevelsAndSelectsAMap() {
        Scene.LoadMenu(0, 0, 5, 7, 0, 3);
        Scene.Command("TabMap");
        Assert.Equal(new[] { "5", "7", "0", "3" }, Array.ConvertAll(Store.storeScript.rankScores, label => label.text));
        Assert.Contains("leaderboard 2 score 7", Output("Rank2"));
        Scene.Command("Map3");
        Assert.Equal(3, GameR.mapManager.curMapIndex);
        Assert.Equal(GameState.LEVEL, GameR.gameState);
    }

    [Fact]
    public void WeaponTabShowsUnlocksAndBuysClips() {
        GameR.weaponManager = new WeaponManagerR();
        WeaponR wp = GameR.weaponManager.GetWeapon(1);
        Scene.LoadMenu(wp.price - 1);
        Store store = Store.storeScript;
        Scene.Command("Weapon");
        Scene.Command("LW2");
        Assert.Equal(wp.name, store.wpName.text);
        Assert.Equal("" + wp.attackPower, store.force.text);
        Assert.Equal("" + wp.clipPrice * 5, store.clipPrice.text);
        Assert.True(store.wpPrice.transform.parent.gameObject.activeSelf);

        Scene.Command("BuyClipsButton");
        Assert.Equal(GameStringR.cantBuyBullet, ShowMessage.msg.msgLabel.text);
        Scene.Command("UnlockButton");
        Assert.False(wp.active);
        Assert.Equal(wp.price - 1, PlayerRManager.player.coins);

        PlayerRManager.player.coins = wp.price + 5 * wp.clipPrice;
        Scene.Command("UnlockButton");
        Assert.True(wp.active);
        Assert.True(GameR.weaponManager.CheckCurGunEquiped(1));
        Assert.True(store.buyClips.activeSelf);
        int clips = wp.clips;
        Assert.Contains("Sound: buyBullet", Output("BuyClipsButton"));
        Assert.Equal(clips + 5, wp.clips);
        Assert.Equal(0, PlayerRManager.player.coins);
        Assert.Equal("0", store.coins.text);
    }

    [Fact]
    public void ShopButtonsAskForARewardedAd() {
        Scene.LoadMenu();
        Scene.Command("Shop");
        string output = Output("CoinsButton", "WatchAdButton");
        Assert.Equal(2, output.Split("rewarded ad asked").Length - 1);
    }

    [Fact]
    public void DefenseTabBuysKitsAndUpgrades() {
        GameR.propManager = new PropManagerR();
        PlayerRManager.player.setDefLevel(0);
        Scene.LoadMenu(1000);
        Store store = Store.storeScript;
        Scene.Command("Defense");
        Scene.Command("Reduce");
        Assert.Equal("1", store.medicalCount.text);
        Scene.Command("Add");
        Scene.Command("Add");
        Assert.Equal("3", store.medicalCount.text);
        Assert.Equal("150", store.medicalPrice.text);
        Scene.Command("Reduce");
        Assert.Equal("2", store.medicalCount.text);

        Scene.Command("BuyM");
        Assert.Equal(2, GameR.propManager.getMedical().count);
        Assert.Equal(900, PlayerRManager.player.coins);
        Assert.Equal("2", store.medical.text);

        int need = NumericalZombieModeManager.needCoinsUpgrade(1);
        Scene.Command("Upgrade");
        Assert.Equal(1, PlayerRManager.player.deflevel);
        Assert.Equal(900 - need, PlayerRManager.player.coins);
        Assert.Equal("Defense:1", store.defensePoint.text);
    }

    [Fact]
    public void AchievementsSendTheHighestSavedLevel() {
        Scene.LoadMenu(0, 0, 5, 7, 0, 3);
        Assert.Contains("achievements 7", Output("ACHV"));
    }

    [Fact]
    public void SetTabSlidersShowAndChangeTheSettings() {
        GameR.sensitivityValue = 1;
        GameR.smoothSpeed = 1;
        Scene.LoadMenu();
        Store store = Store.storeScript;
        Scene.Command("Set");
        Assert.Equal(0.4f, store.sensitivity.value, 0.0001f);
        Assert.Equal(0.4f, store.smoothSpeedSlider.value, 0.0001f);
        Scene.Command("sensitivity 0.9");
        Scene.Command("smooth 0.15");
        Assert.Equal(2.0f, GameR.sensitivityValue, 0.0001f);
        Assert.Equal("2.00", store.sensitivityV.text);
        Assert.Equal(0.5f, GameR.smoothSpeed, 0.0001f);
        Assert.Equal("0.50", store.smoothSpeedLabel.text);
    }
}
