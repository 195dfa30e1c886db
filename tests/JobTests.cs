/*
 * Checks the game scripts through the example host: each fact seeds PlayerPrefs, opens a scene,
 * drives it with Enter lines or direct handler calls, and asserts on shown objects, prefs, vehicle
 * data and the saved file. Tests run one at a time because the host's Roots,
 * Application.persistentDataPath and Input.keyDown are static and shared.
 */
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays its scene out with the example's own code, in a fresh folder of prefs and saved data,
// and calls the handlers that a click or key press would.
public class JobTests {

    public JobTests () {
        // xUnit builds a new instance for each test, so each starts with no PlayerPrefs.txt and no
        // vehiclesInfo.dat, and every pref reads as empty or 0.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    /// <summary>
    /// Checks the object's own active flag, not its parents'; an unknown name fails the test
    /// through a null reference.
    /// </summary>
    static bool Shown (string name) => Program.Find(name).activeSelf;

    static T Get<T> (string name) => Program.Find(name).GetComponent<T>();

    static VehicleInfo Info (string car) => Get<VehicleData>(car).info;

    static VehicleInfo[] Saved () => JsonUtility.FromJson<VehiclesInfoList>(File.ReadAllText(Application.persistentDataPath + "/vehiclesInfo.dat")).vehicles;

    [Fact]
    public void MainMenu () {
        // With Controls already stored the setting dialogue starts hidden, unlike the first run in
        // Settings, so the click is what shows it.
        PlayerPrefs.SetString("Controls", "Tilt");
        Program.Open("Main Menu");
        Program.Enter("MainMenu ShowSettingDialogue");
        Assert.True(Shown("SettingDialogue"));
        Program.Enter("MainMenu Play");
        Assert.Equal("Mode Selection", Application.loadedLevelName);
        Assert.NotNull(Program.Find("ModeSelection"));
    }

    [Fact]
    public void Settings () {
        Program.Open("Main Menu");
        // In a fresh folder the setting dialogue opens by itself and Sound is stored as 1.
        Assert.True(Shown("SettingDialogue"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Program.Enter("MainMenu SelectArrow");
        Assert.Equal("Button", PlayerPrefs.GetString("Controls"));
        Assert.False(Shown("SettingDialogue"));
        Program.Open("Main Menu");
        Assert.False(Shown("SettingDialogue"));
    }

    [Fact]
    public void ModeSelection () {
        static bool Selected (string button) => Program.Find(button).transform.GetChild(0).gameObject.activeSelf;
        Program.Open("Mode Selection");
        Assert.Equal("Nature", PlayerPrefs.GetString("Mode"));
        Assert.True(Selected("NatureButton"));
        // No object is named Night, so the word is passed as a string.
        Program.Enter("ModeSelection Mode Night");
        Assert.Equal("Night", PlayerPrefs.GetString("Mode"));
        Program.Open("Mode Selection");
        Assert.True(Selected("NightButton"));
        Assert.False(Selected("NatureButton"));
    }

    [Fact]
    public void VehicleBrowsing () {
        // Cash equal to Car2's price of 2000 leaves its buy button hidden; after raising it to
        // 2001 the button shows.
        PlayerPrefs.SetInt("Cash", 2000);
        Program.Open("Vehicle Selection");
        Assert.Equal("Hatch GT", Get<TextMeshProUGUI>("VehicleName").text);
        // Car1's TopSpeed of 55 becomes an x scale of 55 / 100 = 0.55.
        Assert.Equal(0.55f, Program.Find("TopSpeedBar").transform.localScale.x);
        Assert.False(Shown("leftButton"));
        Assert.False(Shown("Lock"));
        Program.Enter("VehicleSelection RightArrowButtonFunction");
        Assert.True(Shown("Car2"));
        Assert.False(Shown("Car1"));
        Assert.Equal("Rally S", Get<TextMeshProUGUI>("VehicleName").text);
        Assert.True(Shown("Lock"));
        Assert.False(Shown("BuyButton"));
        PlayerPrefs.SetInt("Cash", 2001);
        // The keys reach VehicleSelection through Update: LeftArrow goes back to Car1, RightArrow
        // returns to Car2 and redraws it with the new cash.
        Program.Enter("key LeftArrow");
        Assert.True(Shown("Car1"));
        Program.Enter("key RightArrow");
        Assert.True(Shown("BuyButton"));
    }

    [Fact]
    public void Buying () {
        PlayerPrefs.SetInt("Cash", 5000);
        Program.Open("Vehicle Selection");
        Program.Enter("VehicleSelection RightArrowButtonFunction");
        // 5000 − 2000 for Car2 leaves 3000, and the purchase is written to the saved file at once.
        Program.Enter("VehicleSelection BuyVehicle");
        Assert.False(Info("Car2").VehicleLocked);
        Assert.Equal(3000, PlayerPrefs.GetInt("Cash"));
        Assert.False(Saved()[1].VehicleLocked);
        Program.Enter("VehicleSelection RightArrowButtonFunction");
        // Car3 costs 6000, more than the 3000 left, so it stays locked and no cash is taken.
        Program.Enter("VehicleSelection BuyVehicle");
        Assert.True(Info("Car3").VehicleLocked);
        Assert.Equal(3000, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void UnlockWithConfirmation () {
        PlayerPrefs.SetInt("Cash", 3000);
        Program.Open("Vehicle Selection");
        // Car3 is passed as an object; its 6000 exceeds the 3000 in cash, so only the
        // insufficient-cash dialogue shows.
        Program.Enter("VehicleSelection UnlockVehicle Car3");
        Assert.True(Shown("InsufficentCashDialogue"));
        Assert.False(Shown("UnlockVehicleConfirmationDialogue"));
        Program.Enter("VehicleSelection UnlockVehicle Car2");
        Assert.True(Shown("UnlockVehicleConfirmationDialogue"));
        Program.Enter("VehicleSelection UnlockVehicleConfirmed");
        Assert.False(Info("Car2").VehicleLocked);
        Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void Upgrade () {
        PlayerPrefs.SetInt("Gold", 400);
        Program.Open("Vehicle Selection");
        Program.Enter("VehicleSelection UpgradeVehicle Car2");
        Assert.True(Shown("UnlockVehicleDialogue"));
        // Car1's upgrade price of 500 exceeds the 400 gold, so the insufficient-gold dialogue
        // shows.
        Program.Enter("VehicleSelection UpgradeVehicle Car1");
        Assert.True(Shown("InsufficentGoldDialogue"));
        Assert.False(Shown("UpgradekVehicleConfirmationDialogue"));
        PlayerPrefs.SetInt("Gold", 5000);
        for (int i = 0; i < 3; i++) {
            Program.Enter("VehicleSelection UpgradeVehicle Car1");
            Program.Enter("VehicleSelection UpgradeVehicleConfirmed");
        }
        var info = Info("Car1");
        // Three upgrades take Car1's stats from 55, 40, 60, 50, 45 to 100, 70, 100, 90, 90 and
        // gold from 5000 to 5000 − 3 × 500 = 3500.
        Assert.Equal(new float[] { 100, 70, 100, 90, 90 }, new[] { info.TopSpeed, info.Breaks, info.Handling, info.Grip, info.Suspention });
        Assert.Equal(3, info.UpgradeNo);
        Assert.Equal(3500, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(1f, Program.Find("HandlingBar").transform.localScale.x);
    }

    [Fact]
    public void SavedVehicleData () {
        PlayerPrefs.SetInt("Cash", 5000);
        Program.Open("Vehicle Selection");
        Program.Enter("VehicleSelection RightArrowButtonFunction");
        Program.Enter("VehicleSelection BuyVehicle");
        Program.Open("Vehicle Selection");
        Assert.False(Info("Car2").VehicleLocked);
        // Cut-off JSON makes the load fail; the checks below show the cars keep their laid-out
        // data and the file is written again with Car2 locked.
        File.WriteAllText(Application.persistentDataPath + "/vehiclesInfo.dat", "{\"vehicles\": [");
        Program.Open("Vehicle Selection");
        Assert.True(Info("Car2").VehicleLocked);
        Assert.True(Saved()[1].VehicleLocked);
    }

    [Fact]
    public void NextFromVehicleSelection () {
        Program.Open("Vehicle Selection");
        Program.Enter("VehicleSelection RightArrowButtonFunction");
        Program.Enter("VehicleSelection Next");
        Assert.True(Shown("VehicleSelection"));
        Assert.False(Shown("LevelPanel"));
        Program.Enter("VehicleSelection LeftArrowButtonFunction");
        Program.Enter("VehicleSelection Next");
        // With Car1 shown, Next stores Vehicle as 1, hides VehicleSelection and shows the level
        // panel.
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle"));
        Assert.False(Shown("VehicleSelection"));
        Assert.True(Shown("LevelPanel"));
    }

    [Fact]
    public void LevelPanel () {
        PlayerPrefs.SetInt("UnlockedLevels", 2);
        Program.Open("Vehicle Selection");
        Program.Enter("VehicleSelection Next");
        // Child 1 of a level is its LockImage: with 2 levels unlocked it is hidden on Level2 and
        // shown on Level3.
        Assert.False(Program.Find("Level2").transform.GetChild(1).gameObject.activeSelf);
        Assert.True(Program.Find("Level3").transform.GetChild(1).gameObject.activeSelf);
        Program.Enter("LevelPanel LevelButtonClicked Level3");
        Assert.True(Shown("LevelLockDiaogue"));
        Program.Enter("LevelPanel Back");
        Assert.True(Shown("VehicleSelection"));
        Assert.False(Shown("LevelPanel"));
        // Called directly rather than through Enter, which would lay out Game Play once loaded and
        // drop the panel's Loading object before the check.
        Get<LevelSelectionPageType>("LevelPanel").LevelButtonClicked(Program.Find("Level2"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.True(Shown("Loading"));
        Assert.Equal("Game Play", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelection () {
        Program.Open("Level Selection");
        var selection = Get<LevelSelection>("LevelSelection");
        Assert.Equal(1.1f, Program.Find("Level1").transform.localScale.x);
        selection.NextButtonFunction();
        Assert.Equal("Game Play", Application.loadedLevelName);
        Assert.True(Shown("Loading"));
        // Clicking the locked Level2 moves the selection off Level1 and shows the lock dialogue.
        selection.LevelButtonClicked(Program.Find("Level2"));
        Assert.Equal(1f, Program.Find("Level1").transform.localScale.x);
        Assert.True(Shown("LevelLockDiaogue"));
        Program.Find("LevelLockDiaogue").SetActive(false);
        selection.NextButtonFunction();
        Assert.True(Shown("LevelLockDiaogue"));
        selection.BackButtonFunction();
        Assert.Equal("Vehicle Selection", Application.loadedLevelName);
    }

    [Fact]
    public void GamePlayControls () {
        PlayerPrefs.SetString("Controls", "Tilt");
        Program.Open("Game Play");
        var buttons = Get<RCC_MobileButtons>("mobileButton");
        Assert.True(Shown("TiltControls"));
        Assert.False(Shown("SteeringControls") || Shown("ButtonControls"));
        // Tilt stores controller 1 and binds gas and brake to the components the host put on
        // TiltRace and TiltBreak.
        Assert.Equal(1, buttons.controller);
        Assert.Same(Get<RCC_UIController>("TiltRace"), buttons.gasButton);
        Assert.Same(Get<RCC_UIController>("TiltBreak"), buttons.brakeButton);
        PlayerPrefs.SetString("Controls", "Button");
        Program.Open("Game Play");
        buttons = Get<RCC_MobileButtons>("mobileButton");
        Assert.True(Shown("ButtonControls"));
        Assert.False(Shown("SteeringControls") || Shown("TiltControls"));
        Assert.Same(Get<RCC_UIController>("ButtonTurnLeft"), buttons.leftButton);
        Assert.Same(Get<RCC_UIController>("ButtonTurnRight"), buttons.rightButton);
    }

    [Fact]
    public void TextEffects () {
        Program.Open("Game Play");
        Assert.False(Shown("Message"));
        // No object is named Go, so setAndShowText gets the string; it sets the text and shows the
        // hidden Message.
        Program.Enter("Message setAndShowText Go");
        Assert.True(Shown("Message"));
        Assert.Equal("Go", Get<TextMeshProUGUI>("Message").text);
    }
}
