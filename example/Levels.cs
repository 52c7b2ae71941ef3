/*
 * Builds Level1 and Level2 with one routine that differs only in the level number handed to
 * LevelComplete ("2" and "3" from Register). Along z, the ball starts on a slab covering -5 to 15,
 * with a time pickup at 6. A platform spanning 13 to 25 is set to rotate around a pivot at 19, far
 * ground covers 23 to 41, and a finish trigger lies at 35. All ground tops are at y 0, so the unit
 * ball at y 0.5 rests on them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        // Level1 and Level2: ground, a time pickup, a platform circling over a gap, then the finish.
        static void Level(string levelToUnlock)
        {
            GameObject hud = Ui("HUDCanvas");
            // The slider and its green fill image both go to the controller.
            Slider slider = Ui("TimeSlider", hud.transform).AddComponent<Slider>();
            Image fill = Ui("Fill", slider.transform).AddComponent<Image>();
            fill.color = new Color(0, 1, 0);
            GameObject pauseButton = Ui("PauseButton", hud.transform);
            // The pause canvas starts hidden; the pause button and the resume button under it
            // share the same canvas reference.
            GameObject pauseCanvas = Ui("PauseCanvas", null, false);
            pauseButton.AddComponent<PauseGame>().pauseCanvas = pauseCanvas;
            Ui("ResumeButton", pauseCanvas.transform).AddComponent<ResumeGame>().pauseCanvas = pauseCanvas;

            // The only controller in these scenes created with the GameController tag.
            GameController controller = Obj("GameController", tag: "GameController").AddComponent<GameController>();
            controller.timeSlider = slider;
            controller.sliderImage = fill;
            controller.gameOverCanvas = Ui("GameOverCanvas", null, false);
            controller.pauseButton = pauseButton;

            // The ball is tagged Player and, unlike the arena balls, falls under gravity; its up
            // and down buttons sit on the HUD.
            GameObject ball = Box("Ball", new Vector3(0, 0.5f, 0), new Vector3(1, 1, 1), "Player");
            Body(ball);
            BallMovement movement = ball.AddComponent<BallMovement>();
            movement.upButton = Ui("UpButton", hud.transform).AddComponent<UpButton>();
            movement.downButton = Ui("DownButton", hud.transform).AddComponent<DownButton>();
            ball.AddComponent<BallHealth>().gameController = controller;
            Ground("Ground", new Vector3(0, 0, 5), new Vector3(10, 1, 20));

            GameObject timeText = Ui("TimeText");
            timeText.AddComponent<Text>();
            // The floating text is built in the scene and then turned into a prefab; its value of
            // 5 equals the pickup's timeToAdd.
            timeText.AddComponent<DynamicScoreText>().value = 5;
            // A trigger pickup whose particle system lives on the pickup object itself.
            GameObject pickup = Box("TimePickup", new Vector3(0, 0.5f, 6), new Vector3(1, 1, 1), trigger: true);
            TimeAddEmitPart timeAdd = pickup.AddComponent<TimeAddEmitPart>();
            timeAdd.particles = pickup.AddComponent<ParticleSystem>();
            timeAdd.timeToAdd = 5;
            timeAdd.timeText = Prefab(timeText);
            timeAdd.hudCanvas = hud;

            // Made with Ground so its top is at y 0 like the slabs; MovingPlatform gets the
            // platform's own transform.
            GameObject platform = Ground("Platform", new Vector3(2, 0, 19), new Vector3(8, 0.5f, 12));
            platform.AddComponent<MovingPlatform>().platform = platform.transform;
            RotateAroundObject rotate = platform.AddComponent<RotateAroundObject>();
            rotate.target = Obj("Pivot", new Vector3(0, 0, 19)).transform;
            rotate.angle = 30;
            rotate.axis = Vector3.up;
            Ground("FarGround", new Vector3(0, 0, 32), new Vector3(10, 1, 18));

            // Only the radius is set on this orbiting obstacle at (7, 2, 12).
            OrbitAround orbit = Box("Obstacle", new Vector3(7, 2, 12), new Vector3(1, 1, 1)).AddComponent<OrbitAround>();
            orbit.radius = 2;

            // The finish trigger is 10 wide, the same as the ground slabs.
            LevelComplete complete = Box("Finish", new Vector3(0, 0.5f, 35), new Vector3(10, 1, 1), trigger: true).AddComponent<LevelComplete>();
            complete.levelCompleteCanvas = Ui("LevelCompleteCanvas", null, false);
            complete.pauseButton = pauseButton;
            complete.levelToUnlock = levelToUnlock;

            // The camera starts 1 up and 2 behind the ball and rotates around it; one of three
            // materials is handed to the random skybox changer.
            GameObject cam = Obj("Camera", new Vector3(0, 1, -2));
            cam.AddComponent<SwipeCameraRotation>().target = ball.transform;
            cam.AddComponent<Skybox>();
            cam.AddComponent<SkyboxChangeRandom>().skyboxesMat = new[] { new Material("Day"), new Material("Dusk"), new Material("Night") };
        }
    }
}
