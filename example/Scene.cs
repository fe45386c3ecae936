// The engine's part: builds in code what the menu and map scenes hold, and delivers input.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene {
    /// <summary>
    /// Store built by the latest LoadMenu. Wire fills its fields and the sensitivity and smooth
    /// commands use it, so those commands need LoadMenu to have run first.
    /// </summary>
    static Store store;

    static GameObject Child(Transform parent, string name) {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// Creates one child of parent per name and stores it by reflection in the public Store field
    /// of that name. A GameObject field gets the object, a Transform field gets its transform, and
    /// any other type gets a new component of that type; for example, a UILabel field gets a
    /// UILabel added. It returns the last child's transform, so a one-name call yields that child
    /// for further nesting.
    /// </summary>
    static Transform Wire(Transform parent, params string[] fields) {
        GameObject go = null;
        foreach (string field in fields) {
            go = Child(parent, field);
            FieldInfo f = typeof(Store).GetField(field);
            f.SetValue(store, f.FieldType == typeof(GameObject) ? go : f.FieldType == typeof(Transform) ? go.transform : go.AddComponent(f.FieldType));
        }
        return go.transform;
    }

    /// <summary>
    /// Save order is coins, ydcount, then four sniper-mode levels. The six-slot buffer leaves
    /// missing values at zero, so LoadMenu(2000) gives 2000 coins and zero elsewhere; more than six
    /// values make CopyTo throw.
    /// </summary>
    public static void LoadMenu(params int[] save) {
        // Clearing the list discards the previous scene's objects; the Awake calls of the new
        // components then replace the static instances.
        GameObject.scene.Clear();
        Application.loadedLevelName = "menu";
        int[] s = new int[6];
        save.CopyTo(s, 0);
        PlayerRManager.player.coins = s[0];
        GameR.gameManager.ydcount = s[1];
        Array.Copy(s, 2, GameR.modeManager.sniperModeLevels, 0, 4);

        // The AudioSource sits on this object because GameSoundResR's play methods look it up here
        // with GetComponent.
        GameObject sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        GameSoundResR res = sound.AddComponent<GameSoundResR>();
        res.equip = new AudioClip { name = "equip" };
        res.buyBullet = new AudioClip { name = "buyBullet" };

        GameObject root = new GameObject("UI");
        root.AddComponent<Menu>().menuObj = Child(root.transform, "MenuPanel");
        root.AddComponent<LevelS>().levelObj = Child(root.transform, "LevelPanel");
        // AddComponent runs Awake at once, so levelScript already points at the component added on
        // the line above.
        LevelS.levelScript.levelObj.SetActive(false);
        root.AddComponent<ShowMessage>().msgLabel = Child(root.transform, "Message").AddComponent<UILabel>();
        ShowMessage.msg.msgLabel.gameObject.SetActive(false);

        // Must be set before the Wire calls below, which write into it.
        store = root.AddComponent<Store>();
        Transform panel = Wire(root.transform, "storeObj");
        Wire(panel, "labelName", "medical", "coins", "loading");
        store.loading.SetActive(false);
        Wire(Child(panel, "Top").transform, "mapObj", "weaObj", "shopObj", "DefenseObj", "setObj");
        Wire(store.mapObj.transform, "Choose");

        Transform map = Wire(panel, "map");
        store.rankScores = new UILabel[4];
        Transform weapon = Wire(panel, "weapon");
        Wire(weapon, "selectWpBg", "selectedWp", "wpName", "force", "frate", "reload", "clips", "capacity", "clipPrice", "equipBtn", "equip", "buyClips");
        Wire(Child(weapon, "PriceBox").transform, "wpPrice");
        store.wps = new Transform[4];
        // Slot i gets Score(i+1) under map and LW(i+1), with a Label child, under weapon; for
        // example, i = 0 gives Score1 and LW1.
        for (int i = 0; i < 4; i++) {
            store.rankScores[i] = Child(map, "Score" + (i + 1)).AddComponent<UILabel>();
            store.wps[i] = Child(weapon, "LW" + (i + 1)).transform;
            Child(store.wps[i], "Label").AddComponent<UILabel>();
        }
        Wire(panel, "shop");
        Wire(Wire(panel, "defense"), "medicalCount", "medicalPrice", "defensePoint", "updateToNeed");
        store.medicalCount.text = "1";
        Wire(Wire(panel, "set"), "sensitivity", "sensitivityV", "smoothSpeedSlider", "smoothSpeedLabel");

        store.ShowStore(false, GameState.MENU);
    }

    /// <summary>
    /// Rebuilds the map scene. It makes a Games-tagged object whose GameResR lists one child per
    /// weapon, named after that weapon, plus a Map and a Decoy, and it makes a separate GamePlay
    /// object. Their Start methods run only on the next MonoBehaviour.Frame.
    /// </summary>
    public static void LoadMap() {
        GameObject.scene.Clear();
        GameObject games = new GameObject("Games");
        games.tag = "Games";
        GameResR res = games.AddComponent<GameResR>();
        res.weapons = new GameObject[GameR.weaponManager.weapons.Length];
        for (int i = 0; i < res.weapons.Length; i++) {
            res.weapons[i] = Child(games.transform, GameR.weaponManager.GetWeapon(i).name);
        }
        res.maps = new GameObject[] { Child(games.transform, "Map") };
        res.decoy = Child(games.transform, "Decoy");
        games.AddComponent<MoveR>();
        games.AddComponent<EffectsManagerR>();
        games.AddComponent<ArmR>();
        games.AddComponent<GameSoundResPlayR>();
        new GameObject("GamePlay").AddComponent<GamePlayR>();
    }

    /// <summary>
    /// A throwaway object named after the button lets BtnClick read the name; it is dropped from
    /// the scene list so it never shows in printouts.
    /// </summary>
    public static void Click(string name) {
        GameObject button = new GameObject(name);
        button.AddComponent<BtnClick>();
        button.SendMessage("OnClick");
        GameObject.scene.Remove(button);
    }

    /// <summary>
    /// The first word picks the action. back presses Escape; sensitivity and smooth parse a float
    /// into the slider and call its change handler; any other word is clicked as a button name. A
    /// frame then runs so Update handlers see the input.
    /// </summary>
    public static void Command(string line) {
        string[] words = line.Split(' ');
        if (words[0] == "back") {
            // Lasts only for the coming frame, since Frame clears keyUp at its end.
            Input.keyUp = KeyCode.Escape;
        } else if (words[0] == "sensitivity") {
            store.sensitivity.value = float.Parse(words[1]);
            store.OnSSliderChange();
        } else if (words[0] == "smooth") {
            store.smoothSpeedSlider.value = float.Parse(words[1]);
            store.OnSSliderChange2();
        } else {
            Click(words[0]);
        }
        MonoBehaviour.Frame();
    }
}
