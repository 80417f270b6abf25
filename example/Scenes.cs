// The host's part that the Unity editor's scene files would hold: the objects of each scene, with
// the game's scripts attached and joined as the scripts expect.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // Both title buttons carry StartButton, and the push command finds each one by its object
        // name.
        SceneManager.builders["0_title"] = () =>
        {
            new GameObject("Button_Start").AddComponent<StartButton>();
            new GameObject("Button_Continue").AddComponent<StartButton>();
        };
        // The number is the length of the empty scenarios array the controller is given.
        SceneManager.builders["1st_op"] = () => { Story<TextController>(9); Music("Music1"); };
        SceneManager.builders["1st_game"] = () => { Puzzle(); Sound(); };
        SceneManager.builders["1st_ep"] = () => { Story<TextController2>(8); Overlay<FadeScript2>("Fade2", 0); };
        SceneManager.builders["2nd_op"] = () => { Story<TextController3>(13); Music("Music2"); };
        SceneManager.builders["2nd_game"] = Puzzle;
        SceneManager.builders["2nd_ep"] = () => { Story<TextController4>(25); Sound(); };
        SceneManager.builders["3rd_op"] = () =>
        {
            // The choice buttons go into the controller's fields during the build, before its
            // Start runs in the next frame.
            var story = Story<TextController5>(101);
            (story.buttonA, story.buttonTextA) = Choice("ButtonA");
            (story.buttonB, story.buttonTextB) = Choice("ButtonB");
            Overlay<FlashScript2>("Flash2", 1);
            Bgm();
        };
        SceneManager.builders["4th_op"] = () => { Story<TextController6>(31); Bgm(); };
        SceneManager.builders["4th_game"] = Jigsaw;
        SceneManager.builders["4th_ep"] = () => { Story<TextController7>(71); Bgm(); };
        SceneManager.builders["5_endroll"] = () =>
        {
            var roll = new GameObject("Roll");
            // TextRoll's text field points at the Text on the same object.
            roll.AddComponent<TextRoll>().text = roll.AddComponent<Text>();
            Overlay<FadeScript>("Fade", 0);
        };
        SceneManager.builders["5_ending"] = () => Story<TextController8>(10);
        SceneManager.builders["1st_game_BE"] = () => Story<TextController11>(9);
        SceneManager.builders["2nd_game_BE"] = () => Story<TextController9>(9);
        SceneManager.builders["4th_game_BE"] = () => Story<TextController10>(8);
    }

    // Text, Background, Fade, Flash and Story, whose controller gets its scenarios array, the text
    // and background objects, and placeholder sprites and clips named after their fields.
    static T Story<T>(int lines) where T : MonoBehaviour, new()
    {
        var text = new GameObject("Text").AddComponent<Text>();
        var background = new GameObject("Background").AddComponent<Image>();
        Overlay<FadeScript>("Fade", 0);
        Overlay<FlashScript>("Flash", 1);
        var story = new GameObject("Story");
        story.AddComponent<AudioSource>();
        var controller = story.AddComponent<T>();
        // Runs before img1 is read, so the background shows img1's placeholder.
        Placeholders(controller);
        // GetField gives null for a missing field, so T must have public scenarios, uiText and obj
        // fields; only img1 may be absent, and then the background has no sprite.
        typeof(T).GetField("scenarios").SetValue(controller, new string[lines]);
        typeof(T).GetField("uiText").SetValue(controller, text);
        typeof(T).GetField("obj").SetValue(controller, background.gameObject);
        background.sprite = (Sprite)typeof(T).GetField("img1")?.GetValue(controller);
        return controller;
    }

    /// <summary>
    /// Every public Sprite or AudioClip field gets a new one named after the field, so a sound line
    /// shows the field's name.
    /// </summary>
    static void Placeholders(object script)
    {
        foreach (var field in script.GetType().GetFields())
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite(field.Name));
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip(field.Name));
    }

    /// <summary>
    /// Alpha 0 makes the overlay start invisible; brightness 0 gives black and 1 gives white.
    /// </summary>
    static void Overlay<T>(string name, float brightness) where T : MonoBehaviour, new()
    {
        var overlay = new GameObject(name);
        overlay.AddComponent<Image>().color = new Color(brightness, brightness, brightness, 0);
        overlay.AddComponent<T>();
    }

    /// <summary>
    /// One object carries both the button script and the Text, and both are handed back for the
    /// controller's fields.
    /// </summary>
    static (GameObject, Text) Choice(string name)
    {
        var choice = new GameObject(name);
        choice.AddComponent<button>();
        return (choice, choice.AddComponent<Text>());
    }

    // Music that starts playing when made and is kept until ObjectDestroyer ends it.
    static void Music(string name)
    {
        var music = new GameObject(name);
        var source = music.AddComponent<AudioSource>();
        source.clip = new AudioClip(name);
        // Played while the scene is built, so its sound line comes out before the scene's scripts
        // start.
        source.Play();
        music.AddComponent<MainSoundScript>();
        music.AddComponent<ObjectDestroyer>().bgm = music;
    }

    static void Sound()
    {
        var sound = new GameObject("Sound");
        // Unlike Music, nothing is played here, so any sound line from this object comes from
        // Sound_1st itself.
        var script = sound.AddComponent<Sound_1st>();
        script.audioSource = sound.AddComponent<AudioSource>();
        script.audioSource.clip = new AudioClip("Sound");
        script.fire = new AudioClip("fire");
    }

    static void Bgm()
    {
        // An active BGM object that is still there, such as one kept from an earlier scene, is
        // reused, so no second one is made.
        if (GameObject.Find("BGM")) return;
        var bgm = new GameObject("BGM");
        var manager = bgm.AddComponent<bgm_manager>();
        manager.audioSource = bgm.AddComponent<AudioSource>();
        Placeholders(manager);
        bgm.AddComponent<MainSoundScript>();
    }

    /// <summary>
    /// Camera.main finds this object, and screen and world points are the same.
    /// </summary>
    static void Camera() => new GameObject("Main Camera").AddComponent<UnityEngine.Camera>();

    static void Button<T>(string name) where T : MonoBehaviour, new() => new GameObject(name).AddComponent<T>();

    static void Puzzle()
    {
        Camera();
        var puzzle = new GameObject("Puzzle").AddComponent<puzzle>();
        // Tile i sits at column i % 3 and row i / 3 on a grid three units apart and centred on the
        // origin, so Tile5 is at (3, 0) and Tile8 at (3, -3).
        for (int i = 0; i < 9; i++)
        {
            var tile = new GameObject("Tile" + i);
            tile.transform.position = new Vector3(i % 3 * 3 - 3, 3 - i / 3 * 3, 0);
            // Clicks reach the tiles through Physics2D.OverlapPoint, because the engine's mouse
            // events look only for a BoxCollider; boxes three wide fill each cell.
            tile.AddComponent<Collider2D>().size = new Vector3(3, 3, 0);
            puzzle.board[i] = puzzle.board_backup[i] = tile;
        }
        Button<RetireButton>("Button_Retire");
        Overlay<FadeScript3>("Fade3", 0);
    }

    // Pieces 1 to 176 at their home spots, 16 columns by 11 rows across x -6..6 and y -4..4.
    static void Jigsaw()
    {
        Camera();
        for (int i = 0; i < 176; i++)
        {
            var piece = new GameObject((i + 1).ToString());
            // Piece i + 1 goes at column i % 16 and row i / 16, 0.8 apart, as Play.Home computes:
            // piece 18 is at (-5.2, 3.2) and piece 176 at (6, -4).
            piece.transform.position = new Vector3(-6 + i % 16 * 0.8f, 4 - i / 16 * 0.8f, 0);
            // The BoxCollider lets the engine send mouse events to the piece under the pointer.
            piece.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0);
            piece.AddComponent<Renderer>();
            piece.AddComponent<AudioSource>().clip = new AudioClip("click");
            piece.AddComponent<peace>();
        }
        new GameObject("Jigsaw").AddComponent<jigsaw>();
        Button<shufflebutton>("Button_Shuffle");
        Button<AsideButton>("Button_Aside");
        Button<RetireButton>("Button_Retire");
        Overlay<FadeScript3>("Fade3", 0);
    }
}
