// The build's scenes for the Unity stand-in, made in code with the objects, tags, components and
// inspector values that their scripts need (scenes aren't written; there is no art).
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Indexed by scene number 0 to 8; Register reuses entries 1 to 8 for the Russian copies.
    /// </summary>
    private static readonly string[] Names =
        { "Language", "MenuNew", "ClassicGame", "Effects", "Menu", "Arcade", "ArcadeWeapons", "ArcadeGame", "ArcadeNumShots" };

    /// <summary>
    /// Where Escape leads from each scene; 0 stays 0 in Russian, the rest are 8 higher.
    /// </summary>
    private static readonly int[] Back = { 0, 0, 1, 1, 1, 1, 8, 1, 5 };

    /// <summary>
    /// Registers 0 to 8, then 9 to 16 as 1 to 8 again in Russian, named with "Rus" at the end.
    /// </summary>
    public static void Register()
    {
        // Cleared first, so running Register again rebuilds the list rather than adding 17 more
        // entries.
        Engine.Scenes.Clear();
        for (var i = 0; i < 17; i++)
        {
            // Worked through: i = 8 gives scene 8 with rus 0; i = 9 gives (8 % 8) + 1 = 1 with rus
            // 8, named MenuNewRus; i = 16 gives scene 8 again, named ArcadeNumShotsRus.
            var scene = i == 0 ? 0 : (i - 1) % 8 + 1;
            var rus = i > 8 ? 8 : 0;
            // scene and rus are declared inside the loop body, so each lambda keeps its own pair
            // rather than the values of the last pass.
            Engine.Scenes.Add(new System.Collections.Generic.KeyValuePair<string, System.Action>(
                Names[scene] + (rus > 0 ? "Rus" : ""), () => Make(scene, rus)));
        }
    }

    private static GameObject Add(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        // A null parent makes a root object; otherwise the parent's transform lists it as a child,
        // which GetChild and childCount read.
        o.transform.SetParent(parent == null ? null : parent.transform);
        return o;
    }

    private static void Make(int scene, int rus)
    {
        // Every scene's Buttons object carries ChangeScene, the receiver for most of the messages
        // the tests send to Buttons.
        var buttons = Add("Buttons");
        buttons.AddComponent<ChangeScene>();
        // The language scene gets no Escape handler, no audio controller and no menu fade.
        if (scene == 0)
        {
            buttons.AddComponent<LanguageScript>();
            Add("PreviewMusic").AddComponent<PreviewMusic>();
            return;
        }
        buttons.AddComponent<AudioController>();
        // The Escape target stays in the scene's language. Effects in Russian (index 11) has rus 8
        // and Back[3] = 1, giving 9, MenuNewRus. A target of 0 gets no offset because scene 0 has
        // no Russian copy.
        buttons.AddComponent<EscBtnScript>().SceneToChange = Back[scene] == 0 ? 0 : Back[scene] + rus;
        // The two game scenes, ClassicGame and ArcadeGame, get no menu fade and no MenuMusic.
        if (scene != 2 && scene != 7)
        {
            var hide = Add("HideMenu");
            // Tagged so that scripts can find it through FindGameObjectWithTag.
            hide.tag = "HideMenu";
            hide.AddComponent<Animator>();
            hide.AddComponent<HideMenu>();
            Add("MenuMusic").AddComponent<MenuMusic>();
        }
        switch (scene)
        {
            case 1:
                var cylinder = Add("Cylinder");
                cylinder.AddComponent<BoxCollider2D>();
                var names = new[] { "Classic", "Effects", "Arcade" };
                // The menu scenes the three bullets lead to, moved into the Russian range by rus.
                var targets = new[] { 2, 3, 5 };
                var bullets = new ButtonsMainMenuMover[3];
                for (var i = 0; i < 3; i++)
                {
                    var bullet = Add("Bullet" + names[i]);
                    // The bullets stand at x = 0, one per y; a drag changes only the mouse x.
                    bullet.transform.position = new Vector3(0, i, 0);
                    bullet.AddComponent<BoxCollider2D>();
                    bullets[i] = bullet.AddComponent<ButtonsMainMenuMover>();
                    bullets[i].BulletGameObject = bullet;
                    bullets[i].SceneToChangeTo = targets[i] + rus;
                }
                // The cylinder holds the same mover instances that sit on the bullets.
                cylinder.AddComponent<BarabanControllerMainMenu>().Bullets = bullets;
                break;
            case 2:
                var gameOver = Add("GameOver");
                gameOver.AddComponent<Animator>();
                gameOver.AddComponent<AudioSource>();
                // The clip is named so that PlayOneShot prints GameOverSound.
                gameOver.AddComponent<GameOver>().gameOverAudio = new AudioClip { name = "GameOverSound" };
                var gameOverText = Add("GameOverText");
                gameOverText.AddComponent<Animator>();
                gameOverText.AddComponent<GameOverScript>();
                break;
            case 3:
                Add("SwitchSound").AddComponent<Switch>();
                Add("SwitchFlash").AddComponent<Switch>();
                Add("SwitchVibration").AddComponent<Switch>();
                buttons.AddComponent<EffectsController>();
                break;
            case 5:
                var manager = buttons.AddComponent<CharacterManager>();
                // The toggle fields are filled in player order, Player1 to Player5.
                manager.toggle = Add("Player1").AddComponent<Toggle>();
                manager.toggle1 = Add("Player2").AddComponent<Toggle>();
                manager.toggle2 = Add("Player3").AddComponent<Toggle>();
                manager.toggle3 = Add("Player4").AddComponent<Toggle>();
                manager.toggle4 = Add("Player5").AddComponent<Toggle>();
                break;
            case 6:
                var weapons = Add("Weapons");
                weapons.AddComponent<ScrollSnapRect>();
                for (var i = 1; i <= 3; i++)
                {
                    // Three child pages, so the weapon picker's page runs from 0 to 2.
                    Add("Weapon" + i, weapons);
                }
                break;
            case 7:
                var avatars = new CharacterAvatar[5];
                for (var i = 0; i < 5; i++)
                {
                    var avatar = Add("Avatar" + (i + 1));
                    // Turn is each avatar's first child, which is what GetChild(0) returns; Face
                    // sits under Frame, which sits under Turn.
                    var turn = Add("Turn", avatar);
                    turn.AddComponent<Image>();
                    Add("Face", Add("Frame", turn)).AddComponent<Image>();
                    avatars[i] = avatar.AddComponent<CharacterAvatar>();
                }
                Add("Game").AddComponent<ArcadeController>().CharacterAvatars = avatars;
                var players = Add("Players").AddComponent<PlayersManager>();
                // The slots are the avatars' own objects, not copies.
                players.Slot = avatars[0].gameObject;
                players.Slot1 = avatars[1].gameObject;
                players.Slot2 = avatars[2].gameObject;
                players.Slot3 = avatars[3].gameObject;
                players.Slot4 = avatars[4].gameObject;
                // Uses the same name as scene 2's GameOver, so both scenes are addressed alike.
                var arcadeOver = Add("GameOver");
                arcadeOver.AddComponent<Animator>();
                arcadeOver.AddComponent<GameOverArcade>();
                var win = Add("Win");
                win.AddComponent<Animator>();
                win.AddComponent<WinArcade>();
                break;
            case 8:
                var baraban = Add("Cylinder");
                baraban.AddComponent<BoxCollider2D>();
                var movers = new BulletMover[6];
                for (var i = 0; i < 6; i++)
                {
                    var bullet = Add("Bullet" + (i + 1));
                    bullet.transform.position = new Vector3(0, i, 0);
                    bullet.AddComponent<BoxCollider2D>();
                    movers[i] = bullet.AddComponent<BulletMover>();
                    movers[i].BulletGameObject = bullet;
                    movers[i].Bullet = bullet;
                }
                baraban.AddComponent<BarabanController>().Bullets = movers;
                var hint = Add("Hint");
                // The hint is identified only by its tag; it carries no components.
                hint.tag = "txtBull";
                break;
        }
    }
}
