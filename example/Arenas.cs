/*
 * Builds the two arena scenes, Minigame4 and Minigame5, using helpers from the shared Scenes
 * class. In each, the builder only creates objects and assigns the scripts' public fields. The
 * parts that would move at once (controller and spawner objects in Minigame4, the paddle and ball
 * scripts in Minigame5) are created inactive or disabled, and are handed to the start button's
 * script along with the instruction panel. Points and Wall are small helpers used only by these
 * arenas.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Creates one empty object per position, named with a 1-based suffix, and returns the
        /// transforms in argument order; Points("EnemySpawnPoint", a, b) gives EnemySpawnPoint1 at
        /// a and EnemySpawnPoint2 at b, and no positions gives an empty array.
        /// </summary>
        static Transform[] Points(string name, params Vector3[] positions)
        {
            var points = new Transform[positions.Length];
            for (int i = 0; i < points.Length; i++) points[i] = Obj(name + (i + 1), positions[i]).transform;
            return points;
        }

        /// <summary>
        /// A Box whose collider has bounciness 1, so walls and ceilings give back a ball's full
        /// speed; the tag stays Untagged unless one is given.
        /// </summary>
        static void Wall(string name, Vector3 position, Vector3 size, string tag = "Untagged")
        {
            Box(name, position, size, tag).GetComponent<Collider>().bounciness = 1;
        }

        // An arena walled in on x and z; nothing moves until StartGame.
        static void Minigame4()
        {
            GameObject hud = Ui("HUDCanvas");
            GameObject instructions = Ui("InstructionPanel");
            // The enemy is built once with no gravity and later passed through Prefab, which takes
            // it out of the scene list, so only the copies EnemySpawn makes take part in frames.
            GameObject enemy = Box("Enemy", Vector3.zero, Unit, "Enemy");
            Body(enemy, false);
            enemy.AddComponent<EnemyMovement>();
            // Created with active: false, so LoadScene's activation skips these objects and their
            // scripts neither wake nor start until something activates them; their GameObjects go
            // to the start button below.
            EnemySpawn enemySpawn = Obj("EnemySpawn", active: false).AddComponent<EnemySpawn>();
            // Four points at the corners (±7, ±7), well inside the walls whose centres lie at ±10.
            enemySpawn.spawnPoints = Points("EnemySpawnPoint", new Vector3(-7, 0, -7), new Vector3(-7, 0, 7), new Vector3(7, 0, -7), new Vector3(7, 0, 7));
            enemySpawn.enemyBall = Prefab(enemy);
            enemySpawn.spawnParticles = Particles("SpawnParticles");
            enemySpawn.levelText = Label("LevelText", "Level 1", hud);
            CoinSpawn coinSpawn = Obj("CoinSpawn", active: false).AddComponent<CoinSpawn>();
            // Four points on the axes, 4 units from the centre.
            coinSpawn.spawnPoints = Points("CoinSpawnPoint", new Vector3(0, 0, 4), new Vector3(4, 0, 0), new Vector3(-4, 0, 0), new Vector3(0, 0, -4));
            // The coin is a trigger tagged Coin, made a prefab so that CoinSpawn's Instantiate
            // places copies of it at these points.
            coinSpawn.coin = Prefab(Box("Coin", Vector3.zero, Unit, "Coin", true));

            GameControllerArena controller = Obj("GameController", active: false).AddComponent<GameControllerArena>();
            controller.scoreText = Label("ScoreText", "0", hud);
            // GameOverCanvas returns the high-score label whose parent is the hidden
            // GameOverCanvas, so the canvas is reached through the label's transform parent.
            controller.highscoreText = GameOverCanvas();
            controller.gameOverCanvas = controller.highscoreText.transform.parent.gameObject;
            controller.enemySpawn = enemySpawn;

            // The joystick background sits under the HUD at screen position (150, 150) with a 200
            // by 200 size; the joystick knob is its child and keeps it as its background rect.
            GameObject background = Ui("JoystickBackground", hud.transform);
            background.transform.position = new Vector3(150, 150, 0);
            ((RectTransform)background.transform).sizeDelta = new Vector2(200, 200);
            VirtualJoystickUI joystick = Ui("Joystick", background.transform).AddComponent<VirtualJoystickUI>();
            joystick.background = (RectTransform)background.transform;

            // The player ball is tagged Player, has no gravity, and its movement script starts
            // disabled so it ignores the joystick until the game starts.
            GameObject ball = Box("Ball", Vector3.zero, Unit, "Player");
            Body(ball, false);
            BallMovementArena movement = ball.AddComponent<BallMovementArena>();
            movement.joystick = joystick;
            movement.enabled = false;
            CoinPickUp pickUp = ball.AddComponent<CoinPickUp>();
            pickUp.gameController = controller;
            pickUp.coinSpawn = coinSpawn;
            pickUp.pickUpSound = Sound("PickUpSound");
            // The collision script holds the movement and pickup scripts as well as the
            // controller, so it can reach all three from the ball.
            BallEnemyCollide collide = ball.AddComponent<BallEnemyCollide>();
            collide.gameController = controller;
            collide.ballParticles = Particles("BallParticles");
            collide.ballMovement = movement;
            collide.coinPickUp = pickUp;
            collide.ballDestroySound = Sound("DestroySound");

            // Side walls span z from -10.5 to 10.5 (length 21) and so meet the far and near walls;
            // the pair on x is tagged WallVert and the pair on z WallHoriz.
            Wall("WallLeft", new Vector3(-10, 0, 0), new Vector3(1, 3, 21), "WallVert");
            Wall("WallRight", new Vector3(10, 0, 0), new Vector3(1, 3, 21), "WallVert");
            Wall("WallFar", new Vector3(0, 0, 10), new Vector3(21, 3, 1), "WallHoriz");
            Wall("WallNear", new Vector3(0, 0, -10), new Vector3(21, 3, 1), "WallHoriz");

            // The camera starts 15 above and 10 behind the centre and follows the ball's
            // transform.
            GameObject cam = Obj("Camera", new Vector3(0, 15, -10));
            cam.AddComponent<FollowPlayerArena>().target = ball.transform;
            cam.AddComponent<CaptureScreenShot>();
            Ui("TouchPad", hud.transform).AddComponent<TouchPadControl>().smoothing = 5;
            Obj("PlayMusic").AddComponent<PlayMusic>().music = Sound("LevelMusic");

            // The start button receives the inactive controller and spawner objects, the disabled
            // ball movement and the instruction panel.
            GameStart start = Ui("StartButton").AddComponent<GameStart>();
            start.gameController = controller.gameObject;
            start.enemySpawn = enemySpawn.gameObject;
            start.coinSpawn = coinSpawn.gameObject;
            start.ballMovement = movement;
            start.instructionPanel = instructions;
        }

        // A paddle under a ball in a walled box open at the bottom; nothing moves until StartGame.
        static void Minigame5()
        {
            GameObject instructions = Ui("InstructionPanel");
            // Unlike Minigame4, this controller object is active from the start, and the paddle
            // and ball scripts are disabled instead.
            GameControllerPing controller = Obj("GameController").AddComponent<GameControllerPing>();
            controller.scoreText = Label("ScoreText", "0", Ui("HUDCanvas"));
            controller.highscoreText = GameOverCanvas();
            controller.gameOverCanvas = controller.highscoreText.transform.parent.gameObject;

            // A flat 6 by 6 paddle at height 2, with a collider but no Rigidbody; its movement
            // starts disabled and the controller also keeps a reference to it.
            GameObject paddle = Box("Paddle", new Vector3(0, 2, 0), new Vector3(6, 0.5f, 6));
            PaddleMovement paddleMovement = paddle.AddComponent<PaddleMovement>();
            paddleMovement.enabled = false;
            controller.paddleMovement = paddleMovement;
            PaddleScored scored = paddle.AddComponent<PaddleScored>();
            scored.gameController = controller;
            scored.bounceSound = Sound("BounceSound");

            // The ball starts 8 above the paddle with a fully bouncy collider and no gravity; its
            // controller and health scripts start disabled.
            GameObject ball = Box("Ball", new Vector3(0, 10, 0), Unit, "Ball");
            ball.GetComponent<Collider>().bounciness = 1;
            Body(ball, false);
            BallControllerPing ballController = ball.AddComponent<BallControllerPing>();
            ballController.enabled = false;
            BallHealthPing health = ball.AddComponent<BallHealthPing>();
            health.gameController = controller;
            health.ballParticles = Particles("BallParticles");
            health.ballDestroySound = Sound("DestroySound");
            health.enabled = false;

            // Walls 40 high centred at y 20 span 0 to 40, their inner faces at ±16.5 on x and z,
            // with the ceiling at 40 and nothing underneath; all keep the Untagged default.
            Wall("WallLeft", new Vector3(-17, 20, 0), new Vector3(1, 40, 35));
            Wall("WallRight", new Vector3(17, 20, 0), new Vector3(1, 40, 35));
            Wall("WallFar", new Vector3(0, 20, 17), new Vector3(35, 40, 1));
            Wall("WallNear", new Vector3(0, 20, -17), new Vector3(35, 40, 1));
            Wall("Ceiling", new Vector3(0, 40, 0), new Vector3(35, 1, 35));
            Obj("PlayMusic").AddComponent<PlayMusic>().music = Sound("LevelMusic");

            // The start button gets the three disabled scripts and the instruction panel.
            GameStartPing start = Ui("StartButton").AddComponent<GameStartPing>();
            start.paddleMovement = paddleMovement;
            start.ballController = ballController;
            start.ballHealth = health;
            start.instructionPanel = instructions;
        }
    }
}
