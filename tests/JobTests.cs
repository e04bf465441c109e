/*
 * Tests play the build's scenes through the SceneTest helpers. Each test loads a scene by index,
 * sometimes after presetting StaticData or PlayerPrefs. It then sends messages, clicks, drags or
 * waits, and checks the loaded scene name, the stored state, and the lines Animator and
 * AudioSource print, read through Screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each of the game's jobs, played through the build's scenes.
/// </summary>
public class JobTests : SceneTest
{
    [Fact]
    public void LanguageIsSavedAndSceneZeroGoesStraightToItsMenuNextTime()
    {
        Load(0);
        Assert.Equal("Language", Application.loadedLevelName);
        Send("Buttons", "ChangeSceneEnglish");
        Assert.Equal("MenuNew", Application.loadedLevelName);
        // English is stored as Language 1, and a later load of scene 0 goes straight to MenuNew.
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));

        Load(0);
        Assert.Equal("MenuNew", Application.loadedLevelName);
    }

    [Fact]
    public void MenuButtonFadesThenLoadsItsSceneAfterTheWait()
    {
        Load(4);
        Send("Buttons", "ChangeSceneEffects");
        Assert.Contains("HideMenu animates Hide", Screen.ToString());
        // After one second the fade has shown but Menu is still loaded; the scene changes within
        // the next half second.
        Wait(1);
        Assert.Equal("Menu", Application.loadedLevelName);
        Wait(0.5f);
        Assert.Equal("Effects", Application.loadedLevelName);

        Send("Buttons", "QuitApplication");
        Assert.True(Engine.Ended);
    }

    [Fact]
    public void MainMenuBulletSpringsBackFromAShortDragLoadsItsSceneFromAFullOneAndTheCylinderPutsItBack()
    {
        Load(1);
        // A drag of 1 springs the bullet back to x 0; a drag of 5 leaves it at -5 and starts the
        // fade.
        Drag("BulletClassic", -1);
        Assert.Equal(0f, GameObject.Find("BulletClassic").transform.position.x);
        Drag("BulletArcade", -5);
        Assert.Contains("HideMenu animates Hide", Screen.ToString());
        Assert.Equal(-5f, GameObject.Find("BulletArcade").transform.position.x);
        // Clicking the cylinder returns the pulled bullet to x 0, while the load still goes ahead.
        Click("Cylinder");
        Assert.Equal(0f, GameObject.Find("BulletArcade").transform.position.x);
        Wait(1);
        Assert.Equal("Arcade", Application.loadedLevelName);
    }

    [Fact]
    public void LoadedBulletsLetTheArcadeGoOnToTheWeapons()
    {
        Load(8);
        // Pulling out one bullet counts 1, and SelectBullet adds another, giving 2.
        Drag("Bullet1", -5);
        Assert.Equal(1, StaticData.BulletsCount);
        Send("Buttons", "SelectBullet");
        Assert.Equal(2, StaticData.BulletsCount);
        Send("Buttons", "ChangeSceneArcadeWeapons");
        Wait(1);
        Assert.Equal("ArcadeWeapons", Application.loadedLevelName);
    }

    [Fact]
    public void ChosenPlayersAreStoredAndShown()
    {
        // Player1 starts on because of the preset. The clicks turn it off and turn Player3 and
        // Player4 on, and saving writes exactly that.
        StaticData.Charaters[0] = true;
        Load(5);
        Assert.True(Get<Toggle>("Player1").isOn);
        Click("Player1");
        Click("Player3");
        Click("Player4");
        Send("Buttons", "SaveCharacterInfo");
        Assert.Equal(new[] { false, false, true, true, false }, StaticData.Charaters);
    }

    [Fact]
    public void WeaponIsChosenByIdOrByThePickersPage()
    {
        Load(6);
        // The weapon id is passed as the message's int argument.
        Send("Buttons", "ChangeSceneArcadeGame", 3);
        Assert.Equal(3, StaticData.SelectedWeaponId);
        Wait(1);
        Assert.Equal("ArcadeGame", Application.loadedLevelName);

        Load(6);
        // Dragging left by 3 moves the picker from page 0 to page 1, which here selects weapon 2;
        // the method name keeps the script's own spelling.
        Drag("Weapons", -3);
        Send("Buttons", "ChangeScemeArcadeGameWithWeapons");
        Assert.Equal(2, StaticData.SelectedWeaponId);
        Wait(1);
        Assert.Equal("ArcadeGame", Application.loadedLevelName);
    }

    [Fact]
    public void ArcadeTurnsPassToTheNextPlayerUntilTheLastBulletWins()
    {
        StaticData.Charaters[1] = true;
        StaticData.Charaters[3] = true;
        StaticData.BulletsCount = 1;
        Load(7);
        // Find skips inactive objects, so null means the unchosen first player's avatar is off.
        Assert.Null(GameObject.Find("Avatar1"));
        // The Turn image, child 0, marks whose turn it is; a pass with false moves the turn from
        // Avatar2 to Avatar4 and shows no Win.
        Assert.True(GameObject.Find("Avatar2").transform.GetChild(0).GetComponent<Image>().enabled);
        Send("Game", "SwitchNextPlayer", false);
        Assert.False(GameObject.Find("Avatar2").transform.GetChild(0).GetComponent<Image>().enabled);
        Assert.True(Get<CharacterAvatar>("Avatar4").IsActive());
        Assert.DoesNotContain("Win", Screen.ToString());

        // Passing true kills the current player and uses the one bullet, 1 to 0, which ends the
        // game with Win.
        Send("Game", "SwitchNextPlayer", true);
        Assert.True(Get<CharacterAvatar>("Avatar4").IsDied());
        Assert.Equal(0, Get<ArcadeController>("Game").GetBulletsCount());
        Assert.Contains("Win animates Win", Screen.ToString());
    }

    [Fact]
    public void GameOverPlaysItsClipAndAnimationAndHidesTheAvatars()
    {
        Load(2);
        Send("GameOver", "GameOverAll");
        Send("GameOverText", "GameOverAll");
        // The first send plays the clip before its animation, and the text's animation follows.
        Assert.Contains("GameOver plays GameOverSound\nGameOver animates GameOver\nGameOverText animates GameOver", Screen.ToString());

        StaticData.Charaters[0] = true;
        Load(7);
        Send("GameOver", "GameOverAll");
        // FindObjectsOfType looks only at active objects, so an empty result means the avatars
        // were hidden.
        Assert.Empty(Object.FindObjectsOfType<CharacterAvatar>());
        Assert.Contains("GameOver animates GameOver", Screen.ToString());
    }

    [Fact]
    public void SettingsShowTheSavedSwitchesApplySoundAtOnceAndSaveAll()
    {
        // Flash stored as 1 shows its switch off. After switching sound off, saving gives 1 for
        // Volume and Flash and 0 for Vibration, so 1 stands for off.
        PlayerPrefs.SetInt("Flash", 1);
        Load(3);
        Assert.False(Get<Switch>("SwitchFlash").isOn);
        Assert.True(Get<Switch>("SwitchSound").isOn);
        Click("SwitchSound");
        Assert.Equal(0f, AudioListener.volume);
        Send("Buttons", "SaveEffects");
        Assert.Equal(new[] { 1, 1, 0 }, new[] { "Volume", "Flash", "Vibration" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void AudioControllerMutesTheSceneOnlyWhenVolumeIsOne()
    {
        // A stored Volume of 1 sets the listener to 0 on load; 0 brings it back to 1.
        PlayerPrefs.SetInt("Volume", 1);
        Load(2);
        Assert.Equal(0f, AudioListener.volume);
        PlayerPrefs.SetInt("Volume", 0);
        Load(2);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void MenuMusicKeepsOneCopyAcrossMenusAndPreviewMusicStopsAtTheMenu()
    {
        Load(1);
        var music = Object.FindObjectOfType<MenuMusic>();
        Load(3);
        // The same MenuMusic instance survives into another menu, none is left in the classic
        // game, and a later menu scene has one again.
        Assert.Equal(new[] { music }, Object.FindObjectsOfType<MenuMusic>());
        Load(2);
        Assert.Empty(Object.FindObjectsOfType<MenuMusic>());
        Load(4);
        Assert.Single(Object.FindObjectsOfType<MenuMusic>());

        Load(0);
        // Loading scene 0 twice still leaves one PreviewMusic, and one frame after leaving for the
        // menu it is gone.
        Load(0);
        Assert.Single(Object.FindObjectsOfType<PreviewMusic>());
        Send("Buttons", "ChangeSceneEnglish");
        Engine.Frame(0.1f);
        Assert.Empty(Object.FindObjectsOfType<PreviewMusic>());
    }

    [Fact]
    public void EscapeLoadsTheScenesBackTarget()
    {
        // Scene 11 is Effects in Russian, and Escape leads to index 9, MenuNewRus.
        Load(11);
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal("MenuNewRus", Application.loadedLevelName);
    }
}
