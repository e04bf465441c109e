/*
 * Drives loaded scenes through clicks, drags and messages and checks StaticData, toggles, avatars
 * and the captured screen text against the game's rules.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void SavingPlayersPairsALonePlayerWithTheNextSlotAndPicksTwoWhenNoneIsChosen()
    {
        // Saving with only Player5 on wraps to slot one, so slots one and five are stored and
        // Player1's toggle turns on.
        Load(5);
        Click("Player5");
        Send("Buttons", "SaveCharacterInfo");
        Assert.Equal(new[] { true, false, false, false, true }, StaticData.Charaters);
        Assert.True(Get<Toggle>("Player1").isOn);

        // Clicking both toggles again leaves none chosen; saving then falls back to the first two
        // slots, and the toggles must mirror the stored array.
        Click("Player1");
        Click("Player5");
        Send("Buttons", "SaveCharacterInfo");
        Assert.Equal(new[] { true, true, false, false, false }, StaticData.Charaters);
        Assert.Equal(StaticData.Charaters, Enumerable.Range(1, 5).Select(i => Get<Toggle>("Player" + i).isOn));
    }

    [Fact]
    public void ArcadeTurnsWrapSkipTheDeadAndEndWithTheLastSurvivor()
    {
        // Players one, three and five are alive, with five bullets.
        StaticData.Charaters[0] = true;
        StaticData.Charaters[2] = true;
        StaticData.Charaters[4] = true;
        StaticData.BulletsCount = 5;
        Load(7);
        var game = Get<ArcadeController>("Game");
        string Turn() => game.GetCharacterAvatars().Single(a => a.IsActive()).name;
        // Turns go 1, 3, 5 and wrap back to 1, skipping the empty slots.
        Send("Game", "SwitchNextPlayer", false);
        Send("Game", "SwitchNextPlayer", false);
        Assert.Equal("Avatar5", Turn());
        Send("Game", "SwitchNextPlayer", false);
        Assert.Equal("Avatar1", Turn());

        // A true shot uses a bullet and removes the active player, so later turns cycle only
        // between three and five.
        Send("Game", "SwitchNextPlayer", true);
        Assert.Equal(4, game.GetBulletsCount());
        Send("Game", "SwitchNextPlayer", false);
        Send("Game", "SwitchNextPlayer", false);
        Assert.Equal("Avatar3", Turn());
        Assert.DoesNotContain("Win", Screen.ToString());

        // Killing three leaves five alone, which must write the win line.
        Send("Game", "SwitchNextPlayer", true);
        Assert.Equal(3, game.GetBulletsCount());
        Assert.Equal("Avatar5", Turn());
        Assert.Contains("Win animates Win", Screen.ToString());
    }

    [Fact]
    public void BulletsSpringBackFromAShortDragCountOnceAndTheCylinderUnloadsThem()
    {
        Load(8);
        Drag("Bullet1", -1);
        Assert.Equal(0, StaticData.BulletsCount);
        Assert.Equal(0f, GameObject.Find("Bullet1").transform.position.x);

        // Dragging the same bullet twice counts it once.
        Drag("Bullet2", -5);
        Drag("Bullet2", -5);
        Drag("Bullet3", -5);
        Assert.Equal(2, StaticData.BulletsCount);

        Click("Cylinder");
        Assert.Equal(0, StaticData.BulletsCount);
        Assert.Equal(0f, GameObject.Find("Bullet2").transform.position.x);
        Drag("Bullet2", -5);
        Assert.Equal(1, StaticData.BulletsCount);
    }

    [Fact]
    public void WeaponsNeedABulletElseTheHintStaysAndSoDoesTheScene()
    {
        // With no bullet loaded, asking for weapons must leave scene 8, ArcadeNumShots, in place
        // with its hint still shown after the wait.
        Load(8);
        Send("Buttons", "ChangeSceneArcadeWeapons");
        Wait(1.5f);
        Assert.Equal("ArcadeNumShots", Application.loadedLevelName);
        Assert.NotNull(GameObject.FindGameObjectWithTag("txtBull"));
    }
}
