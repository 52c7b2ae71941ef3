/*
 * Builds three scenes, EndlessRoll, CrazyHop and Minigame3, in which a gravity ball rolls on track
 * pieces spawned near a camera that follows it along z. Each track piece is first built in the
 * scene, then Pool turns it into a prefab and gives it to an ObjectPooler with a fixed count. The
 * spawner scripts that use those pools sit on objects parented to the camera, so they move with
 * it. Each scene's controller gets a score label, the hidden game-over canvas with its high-score
 * label, and the level music.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Shared size for the 1 by 1 by 1 boxes used in several scenes.
        /// </summary>
        static readonly Vector3 Unit = new Vector3(1, 1, 1);

        /// <summary>
        /// The ball starts at y 0.5, so its bottom meets ground tops at y 0; gravity is on and it
        /// keeps the Untagged default.
        /// </summary>
        static GameObject Ball()
        {
            GameObject ball = Box("Ball", new Vector3(0, 0.5f, 0), Unit);
            Body(ball);
            return ball;
        }

        // A camera behind the ball that follows it along z.
        static GameObject FollowCamera(GameObject ball)
        {
            GameObject cam = Obj("Camera", new Vector3(0, 3, -8));
            cam.AddComponent<FollowPlayerCam>().target = ball.transform;
            return cam;
        }

        /// <summary>
        /// The template becomes a prefab and leaves the scene list, so only the pooler's copies are
        /// ever active.
        /// </summary>
        static ObjectPooler Pool(string name, GameObject prefab, int amount)
        {
            ObjectPooler pooler = Obj(name).AddComponent<ObjectPooler>();
            pooler.pooledObject = Prefab(prefab);
            pooler.pooledAmount = amount;
            return pooler;
        }

        // A thin trigger across the track at the camera, behind the ball, that the track pieces leave.
        static GameObject Spawner(string name, GameObject cam)
        {
            // Obj sets the world position after parenting, so with the camera at (0, 3, -8) the
            // trigger sits 3 units below it; the box is 20 wide and 40 high.
            return Box(name, new Vector3(0, 0, -8), new Vector3(20, 40, 1), trigger: true, parent: cam.transform);
        }

        static void EndlessRoll()
        {
            GameControllerEndRoll controller = Obj("GameController").AddComponent<GameControllerEndRoll>();
            controller.scoreText = Label("ScoreText", "0", Ui("HUDCanvas"));
            controller.highscoreText = GameOverCanvas();
            controller.gameOverCanvas = controller.highscoreText.transform.parent.gameObject;
            controller.music = Sound("LevelMusic");

            GameObject ball = Ball();
            ball.AddComponent<BallController>();
            ball.AddComponent<BallHealthEr>().gameController = controller;
            PickUpScript pickUp = ball.AddComponent<PickUpScript>();
            pickUp.gameController = controller;
            pickUp.pickUpSound = Sound("PickUpSound");
            // The start platform spans z from -5 to 25 under the ball.
            Ground("StartPlatform", new Vector3(0, 0, 10), new Vector3(6, 1, 30));

            GameObject cam = FollowCamera(ball);
            // Placed at world z 24, 32 ahead of the camera's start at z -8, and carried along as
            // the camera moves.
            PlatformSpawn platforms = Obj("PlatformSpawn", new Vector3(0, 0, 24), cam.transform).AddComponent<PlatformSpawn>();
            // Two pools of five 12-long platforms, one 6 wide and one 4 wide.
            platforms.objectPoolers = new[] {
                Pool("WidePlatforms", Ground("WidePlatform", Vector3.zero, new Vector3(6, 1, 12)), 5),
                Pool("NarrowPlatforms", Ground("NarrowPlatform", Vector3.zero, new Vector3(4, 1, 12)), 5) };
            platforms.spawnMin = 0.6f;
            platforms.spawnMax = 0.75f;
            ObjectSpawn coins = Obj("ObjectSpawn", new Vector3(0, 1, 24), cam.transform).AddComponent<ObjectSpawn>();
            // Coin spawning draws from a one-element prefab array, rotated (90, 0, 0).
            coins.obj = new[] { Prefab(Box("Coin", Vector3.zero, Unit, "Coin", true)) };
            coins.spawnMin = 1;
            coins.spawnMax = 2;
            coins.rotation = new Vector3(90, 0, 0);
        }

        // An obstacle: a ground piece 20 long tagged Obstacle, with walls tagged Wall on it.
        static GameObject Obstacle(string name, params string[] walls)
        {
            // The walls are children created in argument order, so GetChild(0) and GetChild(1)
            // below refer to the first and second name given.
            GameObject obstacle = Ground(name, Vector3.zero, new Vector3(6, 1, 20), "Obstacle");
            foreach (string wall in walls) Box(wall, Vector3.zero, new Vector3(6, 1, 0.5f), "Wall", parent: obstacle.transform);
            return obstacle;
        }

        static void CrazyHop()
        {
            GameControllerHop controller = Obj("GameController").AddComponent<GameControllerHop>();
            controller.scoreText = Label("ScoreText", "0", Ui("HUDCanvas"));
            controller.highscoreText = GameOverCanvas();
            controller.gameOverCanvas = controller.highscoreText.transform.parent.gameObject;
            controller.music = Sound("LevelMusic");

            GameObject ball = Ball();
            ball.AddComponent<BallControllerHop>();
            ball.AddComponent<BallHealthHop>().gameController = controller;
            // The start ground spans z from -10 to 10.
            Ground("StartGround", Vector3.zero, new Vector3(6, 1, 20));

            GameObject single = Obstacle("ObstacleSingle", "Wall");
            // The single obstacle's script gets its only wall, the first child.
            single.AddComponent<RandomPosition>().obstacleElem = single.transform.GetChild(0);
            GameObject upDown = Obstacle("ObstacleUpDown", "WallDown", "WallUp");
            RandomPositionUpDown random = upDown.AddComponent<RandomPositionUpDown>();
            random.obstacleElemDown = upDown.transform.GetChild(0);
            // For the two-wall obstacle, child 0 is WallDown and child 1 is WallUp, following the
            // order passed to Obstacle.
            random.obstacleElemUp = upDown.transform.GetChild(1);

            // The camera is created here and the obstacle spawner trigger is parented to it.
            ObstacleSpawn spawn = Spawner("ObstacleSpawn", FollowCamera(ball)).AddComponent<ObstacleSpawn>();
            // Three copies of each obstacle type; initNumObstacles is set to 4.
            spawn.objectPoolers = new[] { Pool("SingleObstacles", single, 3), Pool("UpDownObstacles", upDown, 3) };
            spawn.initNumObstacles = 4;
        }

        static void Minigame3()
        {
            GameObject hud = Ui("HUDCanvas");
            // One AudioSource serves as music for both GameSpeed and the controller.
            AudioSource music = Sound("LevelMusic");
            GameObject ball = Ball();
            BallControllerAb ballController = ball.AddComponent<BallControllerAb>();

            GameSpeed speed = Obj("GameSpeed").AddComponent<GameSpeed>();
            speed.ballController = ballController;
            // The speed-up label gets an Animation component and is handed to GameSpeed as a
            // GameObject.
            Text speedUpText = Label("SpeedUpText", "Speed up!", hud);
            speedUpText.gameObject.AddComponent<Animation>();
            speed.speedUpText = speedUpText.gameObject;
            speed.music = music;

            GameControllerAb controller = Obj("GameController").AddComponent<GameControllerAb>();
            controller.scoreText = Label("ScoreText", "0", hud);
            controller.highscoreText = GameOverCanvas();
            controller.gameOverCanvas = controller.highscoreText.transform.parent.gameObject;
            controller.music = music;
            controller.gameSpeed = speed;
            // The left and right buttons are plain UI objects on the HUD, given only to the
            // controller.
            controller.leftButton = Ui("LeftButton", hud.transform);
            controller.rightButton = Ui("RightButton", hud.transform);

            BallCollide collide = ball.AddComponent<BallCollide>();
            collide.gameController = controller;
            collide.ballController = ballController;
            collide.ballParticles = Particles("BallParticles");
            Ground("StartGround", Vector3.zero, new Vector3(5, 1, 20));

            // A 2 by 2 trigger block tagged Block, with a renderer and a choice of two materials;
            // Pool then makes it a prefab.
            GameObject block = Box("Block", Vector3.zero, new Vector3(2, 2, 1), "Block", true);
            block.AddComponent<Renderer>();
            block.AddComponent<BlockMaterial>().blockMat = new[] { new Material("Red"), new Material("Blue") };
            GameObject cam = FollowCamera(ball);
            // The block and ground spawners are two separate triggers with identical placement
            // under the same camera.
            BlockSpawn blocks = Spawner("BlockSpawn", cam).AddComponent<BlockSpawn>();
            blocks.objectPooler = Pool("Blocks", block, 5);
            blocks.initNumBlocks = 3;
            GroundSpawn grounds = Spawner("GroundSpawn", cam).AddComponent<GroundSpawn>();
            // Four pooled 20-long ground pieces tagged Ground, with initNumGround set to 3.
            grounds.objectPooler = Pool("Grounds", Ground("Ground", Vector3.zero, new Vector3(5, 1, 20), "Ground"), 4);
            grounds.initNumGround = 3;
        }
    }
}
