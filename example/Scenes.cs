/*
 * Registers each scene builder by name in Engine.Scenes and supplies the construction helpers
 * every scene file uses. LoadScene destroys the old root objects, runs the builder with
 * Engine.building set, and only then activates the new objects. Because of that order, builders
 * just create and wire objects, and the scripts' Awake and OnEnable run afterwards. The helpers
 * build on each other: Obj makes a plain object, Box adds a sized collider, Ground shifts that
 * collider under its origin, Ui makes RectTransform objects, and Prefab takes a subtree out of the
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    // Builds each scene in code, by the name the scripts load it under, wired through the scripts' fields.
    public static partial class Scenes
    {
        public static void Register()
        {
            Engine.Scenes["MainMenu"] = MainMenu;
            Engine.Scenes["GameMode"] = GameMode;
            Engine.Scenes["LevelSelect"] = LevelSelect;
            // Level1 and Level2 share one builder and differ only in the level they unlock;
            // assigning a name again replaces its builder.
            Engine.Scenes["Level1"] = () => Level("2");
            Engine.Scenes["Level2"] = () => Level("3");
            Engine.Scenes["EndlessRoll"] = EndlessRoll;
            Engine.Scenes["CrazyHop"] = CrazyHop;
            Engine.Scenes["Minigame3"] = Minigame3;
            Engine.Scenes["Minigame4"] = Minigame4;
            Engine.Scenes["Minigame5"] = Minigame5;
        }

        static GameObject Obj(string name, Vector3 position = default, Transform parent = null, string tag = "Untagged", bool active = true)
        {
            var go = new GameObject(name) { tag = tag };
            // The parent is set before the position, so position is the world position even for a
            // child, and activation comes last.
            go.transform.SetParent(parent);
            go.transform.position = position;
            go.SetActive(active);
            return go;
        }

        static GameObject Box(string name, Vector3 position, Vector3 size, string tag = "Untagged", bool trigger = false, Transform parent = null)
        {
            GameObject go = Obj(name, position, parent, tag);
            Collider c = go.AddComponent<Collider>();
            // size holds the full extents of the box, not half of them.
            c.size = size;
            c.isTrigger = trigger;
            return go;
        }

        // A piece of ground whose top lies at its object's height.
        static GameObject Ground(string name, Vector3 position, Vector3 size, string tag = "Untagged")
        {
            GameObject go = Box(name, position, size, tag);
            // The centre moves down by half the height, so the top face lies at the object's y: a
            // 1-high piece at y 0 covers -1 to 0.
            go.GetComponent<Collider>().center = new Vector3(0, -size.y / 2, 0);
            return go;
        }

        static Rigidbody Body(GameObject go, bool gravity = true)
        {
            Rigidbody rb = go.AddComponent<Rigidbody>();
            // Gravity is on unless false is passed.
            rb.useGravity = gravity;
            return rb;
        }

        static GameObject Ui(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name, typeof(RectTransform));
            // Unlike Obj, parenting passes false, and a null parent leaves the object at the root.
            go.transform.SetParent(parent, false);
            go.SetActive(active);
            return go;
        }

        static Text Label(string name, string text, GameObject parent, bool active = true)
        {
            // A null parent gives a root label, so callers may omit the parent.
            Text t = Ui(name, parent == null ? null : parent.transform, active).AddComponent<Text>();
            t.text = text;
            return t;
        }

        static GameObject Prefab(GameObject go)
        {
            // MakePrefab flags the object and its whole subtree and removes them from the scene
            // list; the same object is returned for use as the prefab.
            Engine.MakePrefab(go);
            return go;
        }

        static AudioSource Sound(string name)
        {
            return Obj(name).AddComponent<AudioSource>();
        }

        static GameObject Particles(string name)
        {
            GameObject go = Obj(name);
            go.AddComponent<ParticleSystem>();
            // Particle objects are returned as prefabs, never as live scene objects.
            return Prefab(go);
        }

        static Text GameOverCanvas()
        {
            // The canvas starts hidden and the label is its child; callers reach the canvas
            // through the label's transform parent.
            return Label("HighScoreText", "0", Ui("GameOverCanvas", null, false));
        }

        static void MusicButton()
        {
            GameObject music = Obj("Music", tag: "Music");
            music.AddComponent<AudioSource>();
            GameObject button = Ui("MusicButton");
            button.AddComponent<Image>();
            MusicManager manager = button.AddComponent<MusicManager>();
            manager.musicOnSprite = new Sprite("MusicOn");
            manager.musicOffSprite = new Sprite("MusicOff");
            // The Music object is tagged Music and handed to MusicManager as a prefab, so it is no
            // longer in the scene; the button's Image shows whichever sprite the manager sets.
            manager.musicPrefab = Prefab(music);
        }

        static void MainMenu()
        {
            GameObject menu = Obj("Menu");
            MainMenuScript script = menu.AddComponent<MainMenuScript>();
            script.appURL = "https://example.com/rate";
            script.moreappsURL = "https://example.com/more-games";
            menu.AddComponent<ChartboostAdsInit>();
            MusicButton();
            Ui("InfoButton").AddComponent<InfoButton>().infoPanel = Ui("InfoPanel", null, false);
        }

        static void GameMode()
        {
            // The button's MusicManager starts first, so the music exists when GameModeManager looks it up.
            MusicButton();
            Obj("GameModeManager").AddComponent<GameModeManager>();
        }

        static void LevelSelect()
        {
            // Builds two buttons, Level1Button and Level2Button, each showing the Locked sprite
            // with its text label hidden, and keyed by levelNumPrefs "1" and "2".
            for (int n = 1; n <= 2; n++)
            {
                GameObject button = Ui("Level" + n + "Button");
                button.AddComponent<Image>().sprite = new Sprite("Locked");
                LevelButton level = button.AddComponent<LevelButton>();
                level.unlockSprite = new Sprite("Unlocked");
                level.levelNumPrefs = n.ToString();
                level.buttonText = Label("Level" + n + "Text", "Level " + n, button, false).gameObject;
            }
        }
    }
}
