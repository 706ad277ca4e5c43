// The game's scenes, built in code with the objects the scripts look up or are wired to, and the Buttons'
// onClick wired as a scene's persistent listeners are. Sprites are blank placeholders with a name.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Host.Start hands Build to Engine.SceneBuilder, so it receives each scene index to build.
/// </summary>
public static class Scenes
{
    public static void Build(int scene)
    {
        // Indices 3 and 4 build the same driving level; any other index outside 0 to 5 builds
        // nothing.
        switch (scene)
        {
            case 0:
                Go("FirstIn").AddComponent<FirstIn>();
                break;
            case 1:
                Menu();
                break;
            case 2:
                LevelSelect();
                break;
            case 3:
            case 4:
                Level();
                break;
            case 5:
                Go("TestLanguage").AddComponent<TestLanguage>();
                // The pool's prefab is an inactive root object.
                Go("TestObjectPool").AddComponent<TestObjectPool>().prefab = Go("Prefab", null, false);
                Go("TestReadData").AddComponent<TestReadData>();
                Go("TestSimpleEventDispatcher").AddComponent<TestSimpleEventDispatcher>();
                break;
        }
    }

    static void Menu()
    {
        Go("Camera").AddComponent<AudioSource>();
        MainScenceDialog main = Go("MainScenceDialog").AddComponent<MainScenceDialog>();
        GameMenu menu = Go("GameMenu").AddComponent<GameMenu>();
        // Dialogs start inactive at the root; they appear when a button's listener activates them.
        AboutAsPanel about = Go("AboutAsPanel", null, false).AddComponent<AboutAsPanel>();
        LangeuageDialog language = Go("LangeuageDialog", null, false).AddComponent<LangeuageDialog>();
        FiveStarDialog stars = Go("FiveStarDialog", null, false).AddComponent<FiveStarDialog>();
        ShopDialog shop = Go("ShopDialog", null, false).AddComponent<ShopDialog>();
        Button("_btnHide", shop.gameObject);
        main.LangeuageDialog = language.gameObject;

        GameObject m = menu.gameObject;
        // The menu buttons are children of GameMenu, so the Back buttons stay apart by path:
        // "GameMenu/Back", "AboutAsPanel/Back", "LangeuageDialog/Back".
        Button("Start", m, menu.StartLevel);
        menu._btnExit = Button("Exit", m, menu.ExitGame);
        menu._btnAboutUs = Button("AboutUs", m, menu.OnClick_btnAboutUs);
        menu._aboutUsPanel = about.gameObject;
        Button("Settings", m, main.SettingBtn);
        Button("Back", m, main.Back);
        Button("Quit", m, main.ExitGame);
        // Rate opens the stars dialog through a lambda, and its object is also stored as
        // StarsIcon.
        stars.StarsIcon = Button("Rate", m, () => stars.gameObject.SetActive(true)).gameObject;
        Button("Shop", m, shop.Show);

        GameObject a = about.gameObject;
        about.textVersion = Text("Version", a);
        about._lorroFenButton = Button("WeChat", a, about.OnClick_lorroFenButton);
        about._qqButton = Button("QQ", a, about.OnClick_qqButtonn);
        about._emailButton = Button("Email", a, about.OnClick_emailButton);
        about._phoneButton = Button("Phone", a, about.OnClick_phoneButton);
        about._backButton = Button("Back", a, about.OnClick_backButton);

        GameObject l = language.gameObject;
        Button("Chinese", l, language.ChangeChinese);
        Button("English", l, language.ChangeEnglish);
        Button("Back", l, language.BackBtn);

        GameObject s = stars.gameObject;
        stars.StarsDialog = s;
        stars.StarsIcons = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // A fresh copy for each pass, because all lambdas would share the loop's i: with
            // count, Star3 calls OnPress(3), but capturing i would give OnPress(6) for every star.
            int count = i + 1;
            stars.StarsIcons[i] = Button("Star" + count, s, () => stars.OnPress(count)).gameObject;
            // Each star button holds an inactive Icon child.
            Go("Icon", stars.StarsIcons[i], false);
        }
        Button("Submit", s, stars.SubmitBtn);
        Button("AddCoins", s, stars.AddCoins);
        Button("Back", s, stars.BackBtn);

        // The showroom: the car models are the only children of "Cars"; its UI is under "CarUI".
        CarMananger cars = Go("Cars").AddComponent<CarMananger>();
        GameObject ui = Go("CarUI");
        cars.MyCoins = Text("Coins", ui);
        cars.CarSellMoney = Text("Price", ui);
        cars.Left = Button("Left", ui, cars.OnPreButtonClick);
        // Hidden at start, since the showroom opens on the first car.
        cars.Left.gameObject.SetActive(false);
        cars.Right = Button("Right", ui, cars.OnNextButtonClick);
        cars.BuyButton = Button("Buy", ui, cars.BuyCarBtnClick);
        cars.UpGrade = Button("UpGrade", ui);
        cars.StartGame = Button("StartGame", ui, cars.OnOkButtonClick);
        cars.Lock = Go("Lock", ui);
        cars.TiShiPanel = Go("TiShiPanel", ui, false);
        cars.TiShiText = Text("Text", cars.TiShiPanel, "Not enough coins");
        // Prices by car index: car 0 costs 0, car 1 costs 300, and car 2 costs 600, one for each
        // of the three models below.
        cars.CarMoney = new[] { 0, 300, 600 };
        cars.CarArrayPrefabs = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only Car0 starts active; each model turns at RoatSpeed 1.
            cars.CarArrayPrefabs[i] = Go("Car" + i, cars.gameObject, i == 0);
            cars.CarArrayPrefabs[i].AddComponent<CarRoat>().RoatSpeed = 1;
        }
    }

    static void LevelSelect()
    {
        Go("Camera").AddComponent<AudioSource>();
        Go("AdmobInterstitial");
        // Four pages with ten nodes each; nodeIndex runs 1 to 10 on every page, and the page's
        // group, 0 to 3, tells them apart.
        for (int page = 0; page < 4; page++)
        {
            GameObject p = Go("Page" + page);
            p.AddComponent<UIHorizontalScrollItem>().group = page;
            for (int i = 1; i <= 10; i++)
            {
                GameObject n = Go("Node" + i, p);
                n.AddComponent<Button>();
                n.AddComponent<CanvasGroup>();
                UILevelNode node = n.AddComponent<UILevelNode>();
                node.nodeIndex = i;
                node.textLevel = Text("Level", n);
                node.textRecord = Text("Record", n);
            }
        }

        UISlider points = Go("Points").AddComponent<UISlider>();
        // point_on comes first and point_off second.
        points.pointSprites = new[] { Art("point_on"), Art("point_off") };
        points.imgPoints = new[] { Go("Point", points.gameObject, false).AddComponent<Image>() };

        GameObject loading = Go("LoadingPanel", null, false);
        // The loading panel holds a Bar with a Slider and a Text child.
        Text("Text", Go("Bar", loading).AddComponent<Slider>().gameObject);
        Sprite open = Art("level"), locked = Art("locked"), entered = Art("entered");
        GameObject row = Go("LevelMenu");
        // Forty buttons, CurrentLevelCount 1 to 40, all starting with the "level" sprite, each
        // handed the locked and entered sprites and the shared loading panel.
        for (int i = 1; i <= 40; i++)
        {
            GameObject b = Go("Level" + i, row);
            b.AddComponent<Image>().sprite = open;
            LevelMenu level = b.AddComponent<LevelMenu>();
            // Added after the LevelMenu exists, so each button calls its own level's ToLevel.
            b.AddComponent<Button>().onClick.AddListener(level.ToLevel);
            Text("Text", b);
            level.CurrentLevelCount = i;
            level.LockedLevelSprite = locked;
            level.EnteredLevelSprite = entered;
            level.objLoadingPanel = loading;
        }
    }

    // The driving level: every level starts 400 high with its finish 100 ahead and a rock halfway.
    static void Level()
    {
        CarToPoint game = Go("GAME_SETTINGS").AddComponent<CarToPoint>();
        // Matches the forty Level_N point groups below and the forty buttons of the level menu.
        game.TotalLevelCount = 40;
        GameObject points = Go("LevelPoints");
        for (int i = 1; i <= 40; i++)
        {
            GameObject level = Go("Level_" + i, points);
            // Start and finish lie on the z axis: (0, 400, 0) and (0, 400, 100).
            Go("StartPoint", level).transform.position = new Vector3(0, 400, 0);
            Go("FinishPoint", level).transform.position = new Vector3(0, 400, 100);
        }

        // The showroom's three cars, each named "Car" and inactive: CarToPoint shows the chosen one.
        game.Car = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // All three share the name "Car", so GameObject.Find("Car") reaches whichever one is
            // active.
            GameObject car = game.Car[i] = Go("Car", null, false);
            car.AddComponent<Rigidbody>();
            car.AddComponent<BoxCollider>();
            car.AddComponent<CarState>();
            car.AddComponent<ResurgenceDate>();
            // Longest along z, the axis from start to finish.
            car.transform.localScale = new Vector3(2, 1, 4);
            Go("CameraPoint", car);
            Go("SidePoint", car);
        }

        game.Cube = Go("Cube");
        // A 10-unit trigger; no position is set here.
        game.Cube.AddComponent<BoxCollider>().isTrigger = true;
        game.Cube.AddComponent<FinishPoint>();
        game.Cube.transform.localScale = new Vector3(10, 10, 10);
        GameObject rock = Go("Rock");
        rock.AddComponent<BoxCollider>();
        // At z 50, halfway to the finish; its collider is not a trigger, so it blocks.
        rock.transform.position = new Vector3(0, 400, 50);
        rock.transform.localScale = new Vector3(4, 4, 4);

        GameObject view = Go("Main Camera");
        view.AddComponent<Camera>();
        view.AddComponent<CamSmoothFollow>();
        // Of the three follow scripts, only CamSmoothFollow starts enabled; the View button calls
        // CameraManager.OnPressClick.
        view.AddComponent<CamSmoothFollow_2>().enabled = false;
        view.AddComponent<CamSmoothFollow_3>().enabled = false;
        CameraManager cameras = view.AddComponent<CameraManager>();
        GameObject ui = Go("ControlUI");
        Button("View", ui, cameras.OnPressClick);
        // The sign of power picks the pedal: gas adds speed forward, brake takes it away.
        Go("Control_Gas", ui).AddComponent<StopCheck>().power = 20;
        Go("Control_Brake", ui).AddComponent<StopCheck>().power = -20;
        game.carLife = Go("Life", ui).AddComponent<Slider>();
        Button("Pause", ui, game.Pause);

        game.panelSucess = Go("PanelSuccess", null, false);
        UISucessPanel sucess = game.panelSucess.AddComponent<UISucessPanel>();
        sucess.txtTime = Text("Time", game.panelSucess);
        sucess.txtTime2 = Text("Time2", game.panelSucess);
        sucess.txtRecord = Text("Record", game.panelSucess);
        sucess.txtPercent = Text("Percent", game.panelSucess);
        sucess.imageProgress = Go("Progress", game.panelSucess).AddComponent<Image>();
        Button("Next", game.panelSucess, game.Next);
        game.panelFailed = Go("PanelFailed", null, false);
        game.resurgeneButton = Button("Resurrection", game.panelFailed, game.ResurrctionCar);
        // Both end panels get the same three buttons, with paths such as "PanelSuccess/Retry" and
        // "PanelFailed/Retry".
        foreach (GameObject panel in new[] { game.panelSucess, game.panelFailed })
        {
            Button("Retry", panel, game.Retry);
            Button("Exit", panel, game.ExitToStart);
            Button("Yes", panel, game.Yes);
        }
        game.PanelBack = Go("PanelBack", null, false);
        Button("Continue", game.PanelBack, game.Continue);
        Button("Exit", game.PanelBack, game.ExitToStart);
    }

    /// <summary>
    /// An object with no parent is a scene root, as listed by show; active is applied after
    /// parenting.
    /// </summary>
    static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
        {
            o.transform.parent = parent.transform;
        }
        o.SetActive(active);
        return o;
    }

    static Text Text(string name, GameObject parent, string text = "")
    {
        Text t = Go(name, parent).AddComponent<Text>();
        // The default "" still prints as "" in show.
        t.text = text;
        return t;
    }

    static Button Button(string name, GameObject parent, UnityAction onClick = null)
    {
        Button b = Go(name, parent).AddComponent<Button>();
        if (onClick != null)
        {
            b.onClick.AddListener(onClick);
        }
        return b;
    }

    /// <summary>
    /// A sprite that carries only a name, which show prints after "sprite".
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };
}
