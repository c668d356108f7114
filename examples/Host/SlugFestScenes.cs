/*
 * Builds the SlugFest round scene in code and reads its state back afterwards. Register passes
 * BuildScene0 to the host as scene 0. BuildScene0 creates the managers, stadium, stick, cameras,
 * scoring board, tab controls, walls and screens, and wires each script's fields to the objects it
 * just made. Helpers such as Box, Wall, Ball, PopUp and Sounds build the repeated pieces, and
 * several finished objects are handed to Host.Prefab. The order matters: AddStick returns the
 * stick that the tab, ball and wall scripts reference, and AddCameras fills fields on the game
 * manager made first. Print later looks objects up by name through Find.
 */
using System;
using Slugfest;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The SlugFest build's scene 0, which holds its round: the stadium with its walls, the stick,
	/// "Scoring" with the level's ball prefabs, "TabControls", "RayCube", the cameras, and the
	/// "ScreenManager" that starts the countdown, then shows "GameLevelManager", "GameOver" and
	/// "DummyScreenSlugFest". Art and sound are blank placeholders.
	/// </summary>
	public static partial class SlugFestScenes
	{
		/// <summary>The layer of "StickImage1", which the balls' ray looks for.</summary>
		public const int StickLayer = 8;

		/// <summary>The layer of "StickImageBase".</summary>
		public const int StickBaseLayer = 9;

		/// <summary>Where the pitched balls are made.</summary>
		public static readonly Vector3 BallCreationPoint = new Vector3(0f, 2.4f, 16f);

		/// <summary>Registers scene 0 with the host.</summary>
		public static void Register()
		{
			// The method group is passed, not called, so nothing is built here; building waits
			// until the host invokes the delegate for index 0.
			Host.RegisterScene(0, BuildScene0);
		}

		static void BuildScene0()
		{
			Build.NewScene();
			Build.Obj<EventManagerSlugFest>("EventManager");
			GameObject bgSound = Build.Obj("BgSound");
			AudioSource music = bgSound.AddComponent<AudioSource>();
			music.clip = Build.Sound("BgMusic");
			GameManagerSlugFest game = Build.Obj<GameManagerSlugFest>("GameManager");
			game._BgSound = bgSound;
			game._BGMusicSound = music;
			// The game manager starts already in Play with its clock Running, so the round does
			// not wait for a menu to set these.
			game._gameState = GameManagerSlugFest.GameState.Play;
			game._TimeRunning = GameManagerSlugFest.TimeRunning.Running;
			Build.Obj<LevelManagementSlugFest>("LevelManagement");

			AddStadium();
			// The stick root is kept because the tab controls, the ball generator and the walls
			// all take its children further down.
			GameObject stick = AddStick();
			AddCameras(game);
			AnimationHandlerSlugFest animations = Build.Obj<AnimationHandlerSlugFest>("AnimationHandler");
			animations._BatterPlayer = Build.Obj("Batter");
			animations._BatterPlayer.AddComponent<Animation>();
			animations._BatterForEffect = Build.Obj("BatterForEffect");
			// The effect batter is made but starts inactive, unlike the batter and pitcher, which
			// get Animation components.
			animations._BatterForEffect.SetActive(false);
			animations._PitcherPlayer = Build.Obj("Pitcher");
			animations._PitcherPlayer.AddComponent<Animation>();

			Build.Obj("RayCube").transform.position = new Vector3(0f, 1.5f, -3f);
			AddScoring();

			GameObject tab = Build.Obj("TabControls");
			TabControlsSlugFest tabs = tab.AddComponent<TabControlsSlugFest>();
			// AddStick put the StickControlsSlugFest on "StickImage1", so this lookup only finds
			// it because AddStick ran above.
			StickControlsSlugFest sticks = Build.Child(stick, "StickImage1").GetComponent<StickControlsSlugFest>();
			tabs._StickControls = sticks;
			tabs._Stick = sticks.gameObject;
			tabs._StickBg = Build.Child(stick, "StickImageBase");
			// Both tabs._StickObject here and balls._Stick below get the same "StickImage2" child.
			tabs._StickObject = Build.Child(stick, "StickImage2");
			tabs._hitSound = Sounds("Hit", 4);
			BallGenerationSlugFest balls = tab.AddComponent<BallGenerationSlugFest>();
			// The generator starts in NotPitch, with no ball in flight when the scene opens.
			balls._Pitch = BallGenerationSlugFest.Pitch.NotPitch;
			balls._BallCreationPoint = Build.Obj("BallCreationPoint").transform;
			// The creation point (0, 2.4, 16) lies 16 units down the z axis from the stick, which
			// sits at z 0.
			balls._BallCreationPoint.position = BallCreationPoint;
			balls._TabControls = tabs;
			balls._DummyCamera = Build.Obj("DummyCamera");
			balls._DummyCamera.AddComponent<DummyCameraScriptSlugFest>();
			balls._Stick = Build.Child(stick, "StickImage2");
			balls._Parent = stick.transform;
			balls._Picher = animations._PitcherPlayer;

			// The walls come last because each one needs the stick controls found above.
			AddWalls(sticks);
			AddScreens();
		}

		/// <summary>The ground inside the fence, the home-run stands and the land outside the park.</summary>
		static void AddStadium()
		{
			GameObject stadium = Build.Obj("Stadium");
			// With a centre z of 42 and a depth of 104, the ground spans z -10 to 94, and its top
			// face sits at y 0. The stands cover z 98 to 112, and the out-of-park box covers z 150
			// to 250.
			Box("Ground", stadium.transform, "ground", new Vector3(0f, -0.5f, 42f), new Vector3(200f, 1f, 104f));
			Box("Stands", stadium.transform, "StadiumHomeRun", new Vector3(0f, 10f, 105f), new Vector3(200f, 20f, 14f));
			Box("OutOfPark", stadium.transform, "OutOfHomeRun", new Vector3(0f, 0f, 200f), new Vector3(400f, 100f, 100f));
		}

		/// <summary>The bat ("StickImage1", moved by tilt), its image ("StickImage2") and its base plate, on their layers.</summary>
		static GameObject AddStick()
		{
			GameObject stick = Build.Obj("Stick");
			stick.transform.position = new Vector3(0f, 1.6f, 0f);
			GameObject bat = Build.Obj("StickImage1", stick.transform);
			// Layer 8 here must match the mask 1 << StickLayer (256) that Ball gives each ball for
			// its ray.
			bat.layer = StickLayer;
			bat.transform.localScale = new Vector3(1f, 0.4f, 0.05f);
			bat.AddComponent<BoxCollider>().isTrigger = true;
			bat.AddComponent<Renderer>();
			StickControlsSlugFest controls = bat.AddComponent<StickControlsSlugFest>();
			controls._XMinValue = -2f;
			controls._XMaxValue = 2f;
			controls._YMinValue = 0.2f;
			controls._YMaxValue = 2.5f;
			controls._AcceControls = StickControlsSlugFest.AcceControls.ZControls;
			GameObject image = Build.Obj("StickImage2", stick.transform);
			// The image child keeps a Renderer but starts with it disabled.
			image.AddComponent<Renderer>().enabled = false;
			GameObject plate = Build.Obj("StickImageBase", stick.transform);
			plate.layer = StickBaseLayer;
			// The plate sits just behind the bat. Its 10 x 10 x 0.01 collider, scaled by 0.3 under
			// the unscaled stick, gives a thin 3 x 3 plane in world units.
			plate.transform.localPosition = new Vector3(0f, 0f, -0.05f);
			plate.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
			BoxCollider plane = plate.AddComponent<BoxCollider>();
			plane.isTrigger = true;
			plane.size = new Vector3(10f, 10f, 0.01f);
			return stick;
		}

		/// <summary>The main camera, the 18 shot cameras, the two effect cameras and the out-of-play camera.</summary>
		static void AddCameras(GameManagerSlugFest game)
		{
			GameObject all = Build.Obj("AllCameras");
			GameObject main = Build.Obj("Main Camera", all.transform);
			main.tag = "MainCamera";
			main.AddComponent<Camera>();
			main.transform.position = new Vector3(0f, 2f, -8f);
			game._MainCamera = main.transform;
			game._SecondryCameraInGame = Build.Obj("SecondryCameraInGame", all.transform).transform;
			game._Camera = new GameObject[18];
			// The 18 cameras form two rows of nine. Through i % 9 - 4, each row's x runs from -60
			// to 60 in steps of 15. For example, i = 10 gives x = (1 - 4) * 15 = -45, at y 10 and
			// z -5.
			for (int i = 0; i < 18; i++)
			{
				GameObject camera = Build.Obj("Camera" + i, all.transform);
				camera.AddComponent<Camera>();
				SmoothLookAtSlugFest look = camera.AddComponent<SmoothLookAtSlugFest>();
				// Only the back row (i from 9 to 17), placed behind the batter at z -5, gets
				// NormalBackLookAt. The front row stands out at z 60.
				if (i >= 9) look._CameraFollowCondition = SmoothLookAtSlugFest.CameraFollowCondition.NormalBackLookAt;
				camera.transform.position = new Vector3((i % 9 - 4) * 15f, i < 9 ? 3f : 10f, i < 9 ? 60f : -5f);
				// Every shot camera starts inactive.
				camera.SetActive(false);
				game._Camera[i] = camera;
			}
			// These per-camera arrays are sized 18 to line up index for index with _Camera.
			game.CameraPrePosition = new Vector3[18];
			game.CameraPreRotation = new Vector3[18];
			game._Dampping = new float[18];
			game._IncreseDampping = new float[18];
			game._CameraTimeIenterval = new float[18];

			RotateCameraSlugFest slow = Build.Obj<RotateCameraSlugFest>("SlowEffectCamera", all.transform);
			slow._CameraEffect = RotateCameraSlugFest.CameraEffect.SlowEffect;
			slow._SlowParticles = Build.Obj("SlowParticles");
			slow._SlowParticles.AddComponent<ParticlesEffectSlugFest>();
			// The slow-motion particles object is passed to Host.Prefab after its script is
			// attached.
			Host.Prefab(slow._SlowParticles);
			slow.gameObject.transform.position = new Vector3(0f, 1f, 2f);
			// Each effect rig holds its Camera as a child one unit up and four units behind the
			// rig's pivot.
			Build.Obj<Camera>("SlowCamera", slow.transform).transform.localPosition = new Vector3(0f, 1f, -4f);
			slow.gameObject.SetActive(false);
			game._SlowEffectCamera = slow.gameObject;

			RotateCameraSlugFest burst = Build.Obj<RotateCameraSlugFest>("ParticleEffectCamera", all.transform);
			burst._CameraEffect = RotateCameraSlugFest.CameraEffect.ParticleEffect;
			burst._PowerHitSound = Build.Sound("PowerHit");
			burst._ParticleEffect = Build.Obj("CameraParticles");
			Slugfest.CameraParticlesParent particles = burst._ParticleEffect.AddComponent<Slugfest.CameraParticlesParent>();
			// The particle parent gets a single child entry, with no activation delay, and
			// _ValueSet is sized 1 to match it.
			particles._ParticleChild = new[] { new Slugfest.ParticleChildSlugFest { _ParticleObject = Build.Obj("Particle", burst._ParticleEffect.transform).transform, _TimeForActive = 0f, _speed = 0.1f } };
			particles._ValueSet = new Vector3[1];
			Host.Prefab(burst._ParticleEffect);
			burst.gameObject.transform.position = new Vector3(0f, 1f, 2f);
			Build.Obj<Camera>("BurstCamera", burst.transform).transform.localPosition = new Vector3(0f, 1f, -4f);
			burst.gameObject.SetActive(false);
			game._CameraParticleEffect = burst.gameObject;

			CameraEnableDisableSlugFest cameras = Build.Obj<CameraEnableDisableSlugFest>("CameraEnableDisable");
			cameras._AllCameraParent = all;
			// The out-of-play rotating camera is its own object, not a child of "AllCameras", and
			// it starts inactive.
			cameras._RotateCamera = Build.Obj("RotateCamera");
			cameras._RotateCamera.AddComponent<Camera>();
			cameras._RotateCamera.AddComponent<CameraRotateOutGamePlaySlugFest>();
			cameras._RotateCamera.SetActive(false);
		}

		/// <summary>"Scoring" with its board, its two extra-ball lights and the level's nine ball prefabs.</summary>
		static void AddScoring()
		{
			ScoringSlugFest scoring = Build.Obj<ScoringSlugFest>("Scoring");
			Transform board = scoring.transform;
			scoring._ScoreText = Build.Obj<TextMesh>("ScoreText", board);
			scoring._HrBonusText = Build.Obj<TextMesh>("HrBonusText", board);
			scoring._ExtraBallsText = Build.Obj<TextMesh>("ExtraBallsText", board);
			scoring._OutsText = Build.Obj<TextMesh>("OutsText", board);
			// The two materials are created in code. Both extra-ball lights start with Red.
			scoring._Red = new Material { name = "Red" };
			scoring._Green = new Material { name = "Green" };
			scoring._ExtraEffectGameObject = new GameObject[2];
			for (int i = 0; i < 2; i++)
			{
				scoring._ExtraEffectGameObject[i] = Build.Obj("ExtraBallLight" + i, board);
				scoring._ExtraEffectGameObject[i].AddComponent<Renderer>().material = scoring._Red;
			}
			// The nine pitch types repeat a cycle of four, so Fast appears at indexes 0, 4 and 8.
			// Ball builds a separate object for each entry, so repeated types give separate
			// objects with the same name.
			BallControlsSlugFest.BallType[] types =
			{
				BallControlsSlugFest.BallType.Fast, BallControlsSlugFest.BallType.RightLeft, BallControlsSlugFest.BallType.TopDown,
				BallControlsSlugFest.BallType.RightLeftTopDown, BallControlsSlugFest.BallType.Fast, BallControlsSlugFest.BallType.RightLeft,
				BallControlsSlugFest.BallType.TopDown, BallControlsSlugFest.BallType.RightLeftTopDown, BallControlsSlugFest.BallType.Fast,
			};
			// There is one level, and its nine ball slots match the nine entries in types one for
			// one.
			Slugfest.LevelManager level = new Slugfest.LevelManager { _LevelName = "Level1", _LevelNo = 1, _Ball = new Transform[9] };
			for (int i = 0; i < 9; i++) level._Ball[i] = Ball(types[i]);
			scoring._LevelManager = new[] { level };
		}

		/// <summary>A ball prefab of a pitch type, with its shadow, its distance text and its popups.</summary>
		static Transform Ball(BallControlsSlugFest.BallType type)
		{
			GameObject ball = Build.Obj("Ball" + type);
			ball.AddComponent<Renderer>();
			ball.AddComponent<TrailRenderer>().enabled = false;
			// The ball's Rigidbody mass is set to 0.145.
			ball.AddComponent<Rigidbody>().mass = 0.145f;
			ball.AddComponent<SphereCollider>();
			ball.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			BallControlsSlugFest controls = ball.AddComponent<BallControlsSlugFest>();
			controls._BallType = type;
			controls._Shadow = Build.Obj("Shadow", ball.transform).transform;
			controls._DistanceObject = Build.Obj("Distance", ball.transform);
			controls._GuiTextObject = controls._DistanceObject.AddComponent<TextMesh>();
			controls._DistanceObject.SetActive(false);
			// These are bit masks, not layer numbers: 1 << 8 = 256 for the bat and 1 << 9 = 512
			// for the base plate.
			controls._Sticklayer = 1 << StickLayer;
			controls._StickLayerBase = 1 << StickBaseLayer;
			controls._TimeIntervalToSpeedPopUp = 0.2f;
			controls._GoodReaction = Sounds("GoodReaction", 2);
			controls._SpeedPopUp = Build.Obj("SpeedPopUp");
			// The speed popup's text array holds the single "SpeedText" made under it, before the
			// popup goes to Host.Prefab.
			controls._SpeedPopUp.AddComponent<PopUpManagerSlugFest>()._PopUpText = new[] { Build.Text("SpeedText", controls._SpeedPopUp.transform) };
			Host.Prefab(controls._SpeedPopUp);
			controls._HitPopUp = PopUp("HitPopUp");
			controls._HomeRunPopUp = PopUp("HomeRunPopUp");
			controls._HomeRunOutPopUp = PopUp("HomeRunOutPopUp");
			controls._MonsterHitPopUp = PopUp("MonsterHitPopUp");
			// The ball is handed to Host.Prefab only after all its children and popups are
			// attached.
			Host.Prefab(ball);
			return ball.transform;
		}

		/// <summary>The wall behind the batter (outs and whiffs) and the two foul walls.</summary>
		static void AddWalls(StickControlsSlugFest sticks)
		{
			// The back wall stands at z -6, six units behind the stick, and is 60 wide and 200
			// tall.
			OuterWallSlugFest back = Wall("OuterWallBack", OuterWallSlugFest.eOutCondition.OutStraight, new Vector3(0f, 0f, -6f), new Vector3(60f, 200f, 1f), sticks);
			back._OutPrefab = PopUp("OutPopUp");
			back._MinOutPrefabPosition = new Vector2(0.2f, 0.2f);
			back._MaxOutPrefabPosition = new Vector2(0.8f, 0.8f);
			// The back wall gets three separate whiff popups.
			back._WhiffPopUp = new[] { PopUp("Whiff0"), PopUp("Whiff1"), PopUp("Whiff2") };
			// One foul popup is shared by both side walls.
			GameObject foul = PopUp("FoulPopUp");
			// The side walls stand at x -32 and x 32, and each is 120 deep around z 60, so they
			// run from z 0 to z 120.
			Wall("OuterWallLeft", OuterWallSlugFest.eOutCondition.OutLeftRightFall, new Vector3(-32f, 0f, 60f), new Vector3(1f, 200f, 120f), sticks)._Fall = foul;
			Wall("OuterWallRight", OuterWallSlugFest.eOutCondition.OutLeftRightFall, new Vector3(32f, 0f, 60f), new Vector3(1f, 200f, 120f), sticks)._Fall = foul;
		}

		/// <summary>
		/// Each wall gets its own freshly built set of three miss sounds, "Miss0" to "Miss2".
		/// </summary>
		static OuterWallSlugFest Wall(string name, OuterWallSlugFest.eOutCondition condition, Vector3 position, Vector3 size, StickControlsSlugFest sticks)
		{
			OuterWallSlugFest wall = Build.Obj<OuterWallSlugFest>(name);
			wall.transform.position = position;
			BoxCollider box = wall.gameObject.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = size;
			wall._eOutCondition = condition;
			wall._StickControls = sticks;
			wall._MissSound = Sounds("Miss", 3);
			return wall;
		}

		/// <summary>"ScreenManager" with the countdown chain, the HUD, "GameOver" and "DummyScreenSlugFest".</summary>
		static void AddScreens()
		{
			ScreenManager manager = Build.Obj<ScreenManager>("ScreenManager");
			// The start screen is the first name in the chain below.
			manager._StartScreen = "CountDown3";
			string[] chain = { "CountDown3", "CountDown2", "CountDown1" };
			for (int i = 0; i < chain.Length; i++)
			{
				CountDownSlugFest count = Build.Screen<CountDownSlugFest>(manager, chain[i]);
				// Each countdown screen names the next one. CountDown3 leads to CountDown2, which
				// leads to CountDown1. For the last entry, i + 1 = 3 is not below 3, so it names
				// "CountDown".
				count._CountDownName = i + 1 < chain.Length ? chain[i + 1] : "CountDown";
				count._CountDownSound = Build.Sound("CountDownSound");
				Entering(Build.Image(chain[i] + "Image", count.transform), 0.8f);
			}

			GameLevelManagerSlugFest level = Build.Screen<GameLevelManagerSlugFest>(manager, "GameLevelManager", "Pitch", "Restart");
			level.gameObject.AddComponent<GamePlayGUIItemsManagerSlugFest>()._ButtonClick = Build.Sound("ButtonClick");
			level._TotalTimeRest = Build.Obj<TextMesh>("TimeText", level.transform);
			level._FrontTexture = Build.Obj<Renderer>("TimerBar", level.transform);
			level._TimeToOverSound = Build.Sound("TimeToOver");
			// The thresholds fall from 30 to 0 while the intervals halve from 1 to 0.25. The last
			// entry leaves _TimeInterval at its default of 0.
			level._TimeAboutToOverSound = new[]
			{
				new Slugfest.TimeAboutToOverSound { _TimeToOverCondition = 30, _TimeInterval = 1f },
				new Slugfest.TimeAboutToOverSound { _TimeToOverCondition = 20, _TimeInterval = 0.5f },
				new Slugfest.TimeAboutToOverSound { _TimeToOverCondition = 10, _TimeInterval = 0.25f },
				new Slugfest.TimeAboutToOverSound { _TimeToOverCondition = 0 },
			};

			GameOverManagerSlugFest over = Build.Screen<GameOverManagerSlugFest>(manager, "GameOver");
			over._ButtonClick = Build.Sound("ButtonClick");
			Entering(Build.Image("GameOverImage", over.transform), 1f);
			// The dummy screen is not built through Build.Screen. It is handed to Host.Prefab and
			// then appended to the manager's list.
			GameObject dummy = Build.Obj("DummyScreenSlugFest");
			Host.Prefab(dummy);
			// Concat reads _Screens.Length, so the array must already be non-null here. It is
			// replaced by a new, longer array rather than grown in place.
			manager._Screens = manager._Screens.Concat(dummy);
		}

		/// <summary>Lets a screen image grow in over a span, as the screen's entry.</summary>
		static void Entering(GUITexture image, float seconds)
		{
			MenuItemEntryAnim anim = image.gameObject.AddComponent<MenuItemEntryAnim>();
			// The end position and scale come from the image's current transform, so the animation
			// finishes where the image was placed.
			anim._EndPos = image.transform.position;
			anim._EndScale = image.transform.localScale;
			anim._Duration = seconds;
		}

		/// <summary>A popup prefab: a text that destroys itself.</summary>
		static GameObject PopUp(string name)
		{
			GameObject popUp = Build.Obj(name);
			// Every popup gets an auto-destroy script and a single text child named after it.
			popUp.AddComponent<AutoDestroySlugFest>();
			Build.Text(name + "Text", popUp.transform);
			// The value returned is whatever Host.Prefab gives back for the popup.
			return Host.Prefab(popUp);
		}

		/// <summary>A collider box with a tag, in world units.</summary>
		static void Box(string name, Transform parent, string tag, Vector3 position, Vector3 size)
		{
			GameObject box = Build.Obj(name, parent);
			// The position is set in world space, and the collider size is set in the box's local
			// units.
			box.tag = tag;
			box.transform.position = position;
			box.AddComponent<BoxCollider>().size = size;
		}

		static AudioClip[] Sounds(string name, int count)
		{
			AudioClip[] clips = new AudioClip[count];
			// Clip names carry a zero-based suffix: ("Hit", 4) gives "Hit0" to "Hit3". A count of
			// 0 returns an empty array.
			for (int i = 0; i < count; i++) clips[i] = Build.Sound(name + i);
			return clips;
		}

		static T[] Concat<T>(this T[] items, T item)
		{
			// This copies into a new array one slot longer and puts the new item last, leaving the
			// source array unchanged.
			T[] all = new T[items.Length + 1];
			items.CopyTo(all, 0);
			all[items.Length] = item;
			return all;
		}

		/// <summary>The script of an active object found by name.</summary>
		public static T Find<T>(string name) where T : Component
		{
			GameObject go = GameObject.Find(name);
			// GameObject.Find only finds active objects. An inactive or missing object therefore
			// gives null instead of the script.
			return go == null ? null : go.GetComponent<T>();
		}

		/// <summary>Prints the screen, the clock and the score the round shows.</summary>
		public static void Print()
		{
			GameLevelManagerSlugFest level = Find<GameLevelManagerSlugFest>("GameLevelManager");
			ScoringSlugFest scoring = Find<ScoringSlugFest>("Scoring");
			// When "GameLevelManager" is not active, the screen line and the clock line both print
			// "-".
			Console.WriteLine("Screen: " + (level == null ? "-" : level.name));
			Console.WriteLine("Clock: " + (level == null ? "-" : level._TotalTimeRest.text));
			Console.WriteLine("Score: " + scoring._ScoreText.text + "  Outs: " + scoring._OutsText.text + "  HR bonus: " + scoring._HrBonusText.text);
		}
	}
}
