/*
 * Runs the store screen of the menu. It switches between the map, weapon, shop, defense and
 * settings panels, fills each panel's labels from the game managers, and handles the panels'
 * button presses. Every handler reads the pressed button's name from the static BtnClick.btnname,
 * so that field must be set before StoreBtnResponse, MapBtnResponse, WeaponBtnResponse,
 * ShopBtnResponse or DefenseBtnResponse runs; Update sets it itself for the Escape key. Purchases
 * go through Shop.Buy, and only a positive result changes the item, redraws the panel and
 * refreshes the coin label. The Play button loads the scene named after the current map index
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Store : MonoBehaviour {
    /// <summary>
    /// Static handle to the instance, assigned in Awake so that other scripts can reach it; if
    /// several instances exist, the last one to wake wins.
    /// </summary>
    public static Store storeScript;
    public UILabel labelName;
    public GameObject storeObj;
    public GameObject map;
    public GameObject weapon;
    public GameObject shop;
    public GameObject defense;
    public GameObject set;
    public UILabel medical;
    public UILabel coins;
    public GameObject loading;

    //map
    public UILabel[] rankScores;//排行榜分数

    //weapons
    public Transform[] wps;
    public UILabel force;
    public UILabel frate;
    public UILabel reload;
    public UILabel clips;
    public UILabel capacity;
    public UILabel wpName;
    public UILabel wpPrice;
    public UILabel clipPrice;
    public GameObject equipBtn, equip, buyClips;
    public UISprite selectedWp;

    //defense
    public UILabel medicalCount;
    public UILabel medicalPrice;
    public UILabel defensePoint;
    public UILabel inputCoins;
    public UILabel updateToNeed;

    //shop
    public GameObject watchAds;

    //set
    public UISlider sensitivity;
    public UILabel sensitivityV;
    public UISlider smoothSpeedSlider;
    public UILabel smoothSpeedLabel;

    /// <summary>
    /// Scene name to load. loadScene overwrites it with "map" plus the current map index, so index
    /// 2 gives "map2".
    /// </summary>
    public static string LScene = "map";
    void Awake() {
        storeScript = this;
    }

    void Update() {
       
        // Escape is turned into a button name that depends on the state: "Exit" in the menu,
        // "Back" in any store panel, and "Back" sent to the level screen in LEVEL. Other states
        // ignore the key.
        if (Input.GetKeyUp(KeyCode.Escape)) {
            switch (GameR.gameState) {
                case GameState.MENU:
                    BtnClick.btnname = "Exit";
                    Menu.menuScript.MenuBtnResponse();
                    break;

                case GameState.SHOP:
                case GameState.SET:
                case GameState.MAP:
                case GameState.WEAPON:
                case GameState.DEFENSE:
                    BtnClick.btnname = "Back";
                    StoreBtnResponse();
                    break;

                case GameState.LEVEL:
                    BtnClick.btnname = "Back";
                    LevelS.levelScript.LevelBtnResponse();
                    break;
            }
        }
    }

    /// <summary>
    /// 更新商店信息
    /// </summary>
    public void UpdateStore() {
        // Concatenating with "" turns the numeric counts into label text.
        medical.text = "" + GameR.propManager.getMedical().getCount();
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// With bShow true, it records the state, hides all five panels, refreshes the counts and then
    /// activates only the matching panel. A state outside the five leaves every panel hidden, but
    /// storeObj is still shown. With bShow false, it hides everything and reopens the menu only for
    /// MENU.
    /// </summary>
    public void ShowStore(bool bShow, GameState gameState) {
        if (bShow) {
            GameR.SetGameState(gameState);
            map.SetActive(false);
            weapon.SetActive(false);
            shop.SetActive(false);
            defense.SetActive(false);
            set.SetActive(false);
            UpdateStore();
            switch (gameState) {
                 case GameState.MAP:
                   ShowMap(true);
                    labelName.text = "Map";
                    break;

                case GameState.WEAPON:
                    ShowWeapon(true);
                    labelName.text = "Weapon";
                    break;

                case GameState.SHOP:
                    ShowShop(true);
                    labelName.text = "Shop";
                    break;

                case GameState.DEFENSE:
                    ShowDefense(true);
                    labelName.text = "Defense";
                    break;

                case GameState.SET:
                    ShowSet(true);
                    labelName.text = "Set";
                    break;
            }

            storeObj.SetActive(true);
        } else {
            map.SetActive(false);
            weapon.SetActive(false);
            shop.SetActive(false);
            defense.SetActive(false);
            set.SetActive(false);
            storeObj.SetActive(false);

            if (gameState == GameState.MENU) {
                Menu.menuScript.ShowMenu(true);
            }
        }
    }

    /// <summary>
    /// Tab highlight marker. It is re-parented under the chosen tab, and a zero local position
    /// centres it on that tab.
    /// </summary>
    public Transform Choose;
    /// <summary>
    /// Index of the weapon shown in the weapon panel. It starts at 0 and changes only through the
    /// "LW" buttons.
    /// </summary>
    private int curSWp;
    public Transform selectWpBg;

    public GameObject topObj;

    public GameObject ACHVObj;
    public GameObject weaObj;
    public GameObject shopObj;
    public GameObject mapObj;
    public GameObject setObj;
    public GameObject DefenseObj;
    public GameObject playObj;

    public GameObject weaponLeftObj;
    public GameObject weaponRightObj;

    /// <summary>
    /// Returns true only for the five tab switches. Every other case, including FreeCoins, ACHV and
    /// Game1 (which break out of the switch), returns false.
    /// </summary>
    public bool StoreBtnResponse() {
        switch (BtnClick.btnname) {
            case "FreeCoins":
                UnityAds.unityads.ShowRewordAds();
                break;
            case "TabMap":
                Choose.SetParent(mapObj.transform);
                Choose.localPosition = Vector3.zero;
                ShowStore(true, GameState.MAP);
                return true;
               
            case "Weapon":
                Choose.SetParent(weaObj.transform);
                Choose.localPosition = Vector3.zero;
                ShowStore(true, GameState.WEAPON);
                return true;
               
            case "Shop":
                Choose.SetParent(shopObj.transform);
                Choose.localPosition = Vector3.zero;
                ShowStore(true, GameState.SHOP);
                return true;
                
            case "Defense":
                Choose.SetParent(DefenseObj.transform);
                Choose.localPosition = Vector3.zero;
                ShowStore(true, GameState.DEFENSE);
                return true;
                
            case "Set":
                Choose.SetParent(setObj.transform);
                Choose.localPosition = Vector3.zero;
                ShowStore(true, GameState.SET);
                return true;
               

            // Outside the LEVEL state, Play only opens level selection. The ads and the scene load
            // happen only when Play is pressed from the level screen.
            case "Play":
                if (GameR.gameState != GameState.LEVEL) {
                    LevelS.levelScript.ShowLevelS(true);
                    return false;
                }
                if (Ads.HasPlayedGame)
                {
                   Ads.ads.showAllAds();
                }
                else
                {
                    Ads.ads.showAdMobInterstitialOnly();
                }
            
                // -1 means no level was picked. The stored level for the current map is used
                // instead; maps are numbered from 1 and mode entries from 0, so map 1 reads entry
                // 0.
                if (GangsterManagerS.curSelectLevel == -1) {
                    GangsterManagerS.curSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
                }
                // The loading overlay is shown before the coroutine starts, so it covers the time
                // the asynchronous load takes.
                loading.SetActive(true);
                StartCoroutine(loadScene());

                return false;

            case "Back":
                ShowStore(false, GameState.MENU);
                return false;

            case "Rate":
                U3dCallAndroid.rateGame();
                return false;

            case "Task":
                return false;

            case "ACHV":
                int highScore = 0;
                // Takes the highest of the four stored map levels. Because highScore starts at 0,
                // the reported value is never below 0.
                for (int i = 0; i < 4; i++) {
                    int score = GameR.modeManager.getSniperModeLevel(i);
                    if (highScore < score) {
                        highScore = score;
                    }
                }
                U3dCallAndroid.ShowAchievementsRequested(highScore);
                break;

            case "Game1":
                // Opens a download page for the given package identifier through the Android
                // bridge.
                U3dCallAndroid.OpenDownload("com.frontline.battlefield.mission.fbm");
                break;
        }

        return false;
    }

    /// <summary>
    /// Stores the AsyncOperation in GameR.async so other code can watch the load, then yields on it
    /// until the scene is ready.
    /// </summary>
    IEnumerator loadScene()
    {
        LScene = "map" + GameR.mapManager.curMapIndex;
        GameR.async = Application.LoadLevelAsync(LScene);
        yield return GameR.async;
    }

    /// <summary>
    /// 地图选择
    /// </summary>
    public void ShowMap(bool bShow) {
        if (bShow) {
            // Entries 0 to 3 fill the four rank labels, matching the Rank buttons, which subtract
            // 1 from their number.
            rankScores[0].text = "" + GameR.modeManager.getSniperModeLevel(0);
            rankScores[1].text = "" + GameR.modeManager.getSniperModeLevel(1);
            rankScores[2].text = "" + GameR.modeManager.getSniperModeLevel(2);
            rankScores[3].text = "" + GameR.modeManager.getSniperModeLevel(3);
            map.SetActive(true);
        } else {
            map.SetActive(false);
        }
    }

    public void MapBtnResponse() {
        if (BtnClick.btnname.StartsWith("Map")) {
            // A name like "Map3" yields map index 3. int.Parse throws if what remains after
            // removing "Map" is not a whole number.
            int mapIndex = int.Parse(BtnClick.btnname.Replace("Map", string.Empty));
            GameR.mapManager.SetCurMapIndex(mapIndex);
            LevelS.levelScript.ShowLevelS(true);
        } else if (BtnClick.btnname.StartsWith("Rank")) {
            // "Rank2" gives rank 2, which reads mode entry 1 and passes rank 2 to the leaderboard
            // call.
            int rank = int.Parse(BtnClick.btnname.Replace("Rank", string.Empty));
            U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getSniperModeLevel(rank - 1), rank);
        }
    }

    public void ShowWeapon(bool bShow) {
        if (bShow) {
            for (int i = 0; i < wps.Length; i++) {
                // Each slot gets the name of the weapon at the same index, and the selection
                // background moves under the slot that matches curSWp.
                wps[i].FindChild("Label").GetComponent<UILabel>().text = GameR.weaponManager.GetWeapon(i).name;
                
                if (i == curSWp)
                {
                      selectWpBg.SetParent(wps[i]);
                      selectWpBg.localPosition = Vector3.zero;
                }
            }

            WeaponR wp = GameR.weaponManager.GetWeapon(curSWp);

            selectedWp.spriteName = wp.spriteName;
            force.text = "" + wp.attackPower;
            frate.text = "" + wp.FRATES;
            reload.text = "" + wp.RELOAD + "S";
            clips.text = "" + wp.clips;
            capacity.text = "" + wp.bulletsPerClip;
            wpName.text = "" + wp.name;
            wpPrice.text = "" + wp.price;
            // Shows the price of five clips, the same quantity the BuyClipsButton branch passes to
            // Shop.Buy.
            clipPrice.text = "" + wp.clipPrice * 5;

            // Only one of the "equipped" marker and the Equip button is visible at a time.
            if (GameR.weaponManager.CheckCurGunEquiped(curSWp)) {
                equip.SetActive(true);
                equipBtn.SetActive(false);
            } else {
                equip.SetActive(false);
                equipBtn.SetActive(true);
            }

            // This runs after the equip check and overrides it. An owned weapon hides its price
            // row and offers clips, while a locked weapon shows its price and hides both the Equip
            // and clip buttons.
            if (wp.active) {
                wpPrice.transform.parent.gameObject.SetActive(false);

                buyClips.SetActive(true);
            } else {
                wpPrice.transform.parent.gameObject.SetActive(true);
                equipBtn.SetActive(false);
                buyClips.SetActive(false);
            }

            weapon.SetActive(true);
        } else {
            weapon.SetActive(false);
        }
    }

    public void WeaponBtnResponse() {
        if (BtnClick.btnname.StartsWith("LW")) {
            // Slot buttons are numbered from 1, so "LW1" selects index 0.
            curSWp = int.Parse(BtnClick.btnname.Replace("LW", "")) - 1;
            Debug.Log("0");
            ShowWeapon(true);
        } else if ("UnlockButton".Equals(BtnClick.btnname)) {
            WeaponR wp = GameR.weaponManager.GetWeapon(curSWp);

            // Buys one weapon at its price. On success the weapon is unlocked and equipped at
            // once. UpdateStore runs either way, so the coin label stays current.
            int res = Shop.Buy(1, wp.price);
            if (res > 0) {
                wp.setActive(true, false);

                GameR.weaponManager.EquipeGun(curSWp);

                ShowWeapon(true);
            }
            UpdateStore();
        } else if ("EquipButton".Equals(BtnClick.btnname)) {
            GameR.weaponManager.EquipeGun(curSWp);
            ShowWeapon(true);

            GameSoundResR.gameSoundRes.PlayEquip();
        } else if ("BuyClipsButton".Equals(BtnClick.btnname)) {
            WeaponR wp = GameR.weaponManager.GetWeapon(curSWp);

            // Clips can only be bought for an unlocked weapon; otherwise a message is shown and
            // nothing is charged.
            if (!wp.active) {
                ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
                return;
            }

            int res = Shop.Buy(5, wp.getClipPrice());

            if (res > 0) {
                // Adds the amount Shop.Buy returned to the weapon's clips.
                wp.setClips(wp.clips + res, false);

                GameR.gameSoundRes.PlayBuyBullet();

                ShowWeapon(true);
            }
            UpdateStore();
        }
    }

    public void ShowShop(bool bShow) {
        if (bShow) {
            shop.SetActive(true);
        } else {
            shop.SetActive(false);
        }
    }

    public void ShopBtnResponse() {
        if ("CoinsButton".Equals(BtnClick.btnname)) {
            UnityAds.unityads.ShowRewordAds();
        } else if ("WatchAdButton".Equals(BtnClick.btnname)) {
            UnityAds.unityads.ShowRewordAds();
        }
    }

    public void ShowDefense(bool bShow) {
        if (bShow) {
            // The quantity label doubles as the stored amount. The cost is that number times the
            // unit price, so 3 at a price of 50 shows 150. The label must always hold a whole
            // number.
            medicalPrice.text = "" + int.Parse(medicalCount.text) * GameR.propManager.getMedical().price;
            defensePoint.text = "Defense:" + PlayerRManager.player.deflevel;
            // Shows the next defense level and the coins needed to reach it, taken from the same
            // function that the Upgrade branch charges.
            updateToNeed.text = "Upgrade To Defense " + (PlayerRManager.player.deflevel + 1) + "\r\nNeed "
                + NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1) + " Coins.";
            defense.SetActive(true);
        } else {
            defense.SetActive(false);
        }
    }

    public void DefenseBtnResponse() {
        switch (BtnClick.btnname) {
            case "Add":
                // Each step re-runs ShowDefense so that the total price follows the new quantity.
                medicalCount.text = "" + (int.Parse(medicalCount.text) + 1);
                ShowDefense(true);
                break;

            case "Reduce":
                int count = int.Parse(medicalCount.text);
                // Keeps the quantity at 1 or more; at 1, Reduce does nothing.
                if (count - 1 < 1) {
                    return;
                }
                medicalCount.text = "" + (count - 1);
                ShowDefense(true);
                break;

            case "BuyM":
                PropR prop = GameR.propManager.getMedical();
                // Buys the chosen quantity of medical items and adds the returned amount to the
                // stock. On failure nothing is redrawn.
                int res = Shop.Buy(int.Parse(medicalCount.text), prop.price);
                if (res > 0) {
                    prop.setCount(prop.count + res, false);
                    ShowDefense(true);

                    UpdateStore();
                }

                break;
            case "Upgrade":
                // Charges the cost of exactly one level above the current one and raises the
                // defense level by one on success.
                int needCoins = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
                int res2 = Shop.Buy(1, needCoins);
                if (res2 > 0) {
                    PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);

                    ShowDefense(true);

                    UpdateStore();
                }

                break;
        }
    }

     private static Dictionary<string, int> lp;
     private static Dictionary<string, int> lq;
    
    
    public void ShowSet(bool bShow) {
        if (bShow) {
            // Maps a setting s to a slider value with s * 0.5 - 0.1, so s = 1.0 places the slider
            // at 0.4. OnSSliderChange applies the inverse.
            sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
            sensitivityV.text = "" + GameR.sensitivityValue;

            smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
            smoothSpeedLabel.text = "" + GameR.smoothSpeed;

            set.SetActive(true);
        } else {
            set.SetActive(false);
        }
    }

    public void SetBtnResponse() {
    }

    public void OnSSliderChange() {
        // Inverse of the mapping in ShowSet: (v + 0.1) * 2, so the slider's range of 0 to 1 gives
        // sensitivities from 0.2 to 2.2, shown with two decimals.
        GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
        sensitivityV.text = "" + GameR.sensitivityValue.ToString("0.00");
    }

    public void OnSSliderChange2() {
        // Uses the same mapping as the sensitivity slider, so smooth speed also runs from 0.2 to
        // 2.2.
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2;
        smoothSpeedLabel.text = "" + GameR.smoothSpeed.ToString("0.00");
    }
}
