/*
 * Builds scene 1's batting stadium. It finds the game manager and handler that BuildScene1 made,
 * and creates the singletons before the objects that use them. It then lays out the field
 * colliders, the aim stick, cameras, batter and pitcher, scoring with twenty ball prefabs, the
 * pitch and swing objects, and the walls, then calls AddBattingScreens to add the HUD, revive and
 * result screens on SecondManager. Ball layer masks come from the same StickLayer and
 * StickBaseLayer constants set on the stick objects. Results reads DerbyLevelModePrefab, so
 * AddBracket must run first. Texts fills a screen script's unset GUIText fields by reflection.
 */
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Scene 1's stadium as the scene holds it: the field with its colliders and walls, the stick,
	/// the pitch and swing objects, the cameras, the batter and pitcher, and the batting screens
	/// (the HUDs, the revive screens and the results) on the secondary manager, which their callers
	/// use. The plate is at the origin, the pitch comes down -z from the mound, the field lies
	/// toward +z.
	/// </summary>
	public static partial class DerbyScenes
	{
		/// <summary>The stick's layer, hit by the balls' probe.</summary>
		public const int StickLayer = 8;

		/// <summary>The stick base's layer.</summary>
		public const int StickBaseLayer = 9;

		/// <summary>Names of the level screens by mode.</summary>
		public const string ArcadeLevel = "GameLevelManagerHomeRunDerby", ClassicLevel = "GameLevelManagerHomeClassic", DerbyLevel = "GameLevelManagerHomeRunDerbyModeDerby";

		/// <summary>
		/// Relies on "GameManagerHomeRunDerby" and "GameHandler" existing from BuildScene1. It also
		/// relies on GameStatesmanager.instance being the scene's GameStatesmanager, whose _Player
		/// BuildScene1 set.
		/// </summary>
		static partial void AddStadium()
		{
			GameManagerHomeRunDerby game = GameObject.Find("GameManagerHomeRunDerby").GetComponent<GameManagerHomeRunDerby>();
			GameHandler handler = GameObject.Find("GameHandler").GetComponent<GameHandler>();
			// The round's clock runs but while an effect camera shows a sweet-spot hit.
			game._TimeRunning = GameManagerHomeRunDerby.TimeRunning.Running;

			// Singletons the batting scripts reach in their Start and Awake, made before their users.
			Build.Obj<EventManagerHomeRunDerby>("EventManagerHomeRunDerby");
			Build.Obj<TimeManagement>("TimeManagement");
			Build.Obj<LevelManagementHomeRunDerby>("LevelManagement");
			Build.Obj<GyrometerWithAccelerometer>("GyrometerWithAccelerometer");

			// Field: ground, the home-run stands, the out-of-park space above them, two light towers
			// and the targets in front of the stands.
			Collider("Ground", "ground", new Vector3(0, -1, 100), new Vector3(400, 2, 400));
			// Each box is centred at its position with its scale as its size. The ground's top is
			// y 0, and the stands cover x -45 to 45, y 0 to 20, z 60 to 62.
			Collider("Stands", "StadiumHomeRun", new Vector3(0, 10, 61), new Vector3(90, 20, 2));
			// Spans y 20 to 60 and z 60 to 100, so it sits above and beyond the stands.
			Collider("OutOfPark", "OutOfHomeRun", new Vector3(0, 40, 80), new Vector3(200, 40, 40));
			CheckHigherAndLowerDeviceHomeRunDerby lights = Build.Obj<CheckHigherAndLowerDeviceHomeRunDerby>("CheckHigherAndLowerDevice");
			// The higher-device list is empty, so both towers go only in the lower-device list.
			lights.ActiveOnHighterOnLowerDevice = new GameObject[0];
			lights.ActiveOnLowerOnLowerDevice = new[] { LightTower("LightTowerLeft", new Vector3(-20, 28, 57)), LightTower("LightTowerRight", new Vector3(20, 28, 57)) };
			// All three targets sit at z 57, in front of the stands' face at z 60.
			Target("2X", new Vector3(-15, 14, 57));
			Target("3X", new Vector3(0, 13, 57));
			Target("5X", new Vector3(-20, 6, 57));

			// The stick the batter aims with tilt: its image, base and ring, on their layers.
			GameObject stick = Build.Obj("StickImage1");
			stick.transform.position = new Vector3(0, 1, 0);
			stick.transform.localScale = new Vector3(1, 1, 0.2f);
			// A GameObject's layer does not pass to its children, so the base below sets its own
			// layer, and the ring stays on layer 0.
			stick.layer = StickLayer;
			stick.AddComponent<BoxCollider>().isTrigger = true;
			stick.AddComponent<Renderer>();
			StickControlsHomeRunDerby stickControls = stick.AddComponent<StickControlsHomeRunDerby>();
			// These are the stick's limits: x from -1.5 to 1.5, y from 0.3 to 2.5.
			stickControls._XMinValue = -1.5f;
			stickControls._XMaxValue = 1.5f;
			stickControls._YMinValue = 0.3f;
			stickControls._YMaxValue = 2.5f;
			GameObject stickBase = Build.Obj("StickImageBase", stick.transform);
			stickBase.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			stickBase.layer = StickBaseLayer;
			stickBase.AddComponent<BoxCollider>().isTrigger = true;
			stickBase.AddComponent<Renderer>();
			GameObject stickRing = Build.Obj("StickImage2", stick.transform);
			stickRing.AddComponent<Renderer>();
			handler._GoStickimage1 = stick;

			// Cameras: the main one (inside the gameplay cameras' parent), the ray cube at the
			// plate's view, the in-game secondary one, the two effect cameras, the shot cameras.
			GameObject allCameras = Build.Obj("AllCamera");
			GameObject mainCamera = Build.Obj("Main Camera", allCameras.transform);
			// The "MainCamera" tag is what Unity's Camera.main looks for. The camera stands 4
			// units behind the plate and 1.5 up.
			mainCamera.tag = "MainCamera";
			mainCamera.transform.position = new Vector3(0, 1.5f, -4);
			mainCamera.AddComponent<Camera>();
			game._MainCamera = mainCamera.transform;
			GameObject rayCube = Build.Obj("RayCube");
			// Copies the camera's position once. RayCube has no parent, so later moves of the
			// camera do not carry it.
			rayCube.transform.position = mainCamera.transform.position;
			handler.mtrRaycube = rayCube.transform;
			// Only a transform is built here, with no Camera component.
			game._SecondryCameraInGame = Build.Obj("SecondryCameraInGame").transform;
			game._SlowEffectCamera = EffectCamera("SlowEffectCamera", RotateCameraHomeRunDerby.CameraEffect.SlowEffect);
			game._CameraParticleEffect = EffectCamera("CameraParticleEffect", RotateCameraHomeRunDerby.CameraEffect.ParticleEffect);
			for (int i = 0; i < 9; i++)
			{
				// The nine cameras from BuildScene1 are spaced 10 apart along x, from -40 for
				// Camera0 to 40 for Camera8, at y 12 and z 20.
				game._Camera[i].transform.position = new Vector3(-40 + i * 10, 12, 20);
			}
			game._BgSound = Build.Obj("BgSound");
			game._BgSound.AddComponent<AudioSource>();
			game._BonusParticles = Effect("BonusParticles");
			CameraEnableDisableHomeRunDerby cameraSwitch = Build.Obj<CameraEnableDisableHomeRunDerby>("CameraEnableDisable");
			cameraSwitch._AllCameraParent = allCameras;
			cameraSwitch._RotateCamera = Build.Obj("RotateCamera");
			cameraSwitch._RotateCamera.AddComponent<Camera>();
			cameraSwitch._RotateCamera.SetActive(false);
			cameraSwitch._RotateCameraClone = Build.Obj("RotateCameraClone");
			cameraSwitch._RotateCameraClone.AddComponent<Camera>();
			// The clone stands 20 behind the plate and 10 up, and both rotate cameras start
			// inactive.
			cameraSwitch._RotateCameraClone.transform.position = new Vector3(0, 10, -20);
			cameraSwitch._RotateCameraClone.SetActive(false);
			// _MainCamera is not reachable by plain assignment here, so it is set by reflection.
			Build.Set(cameraSwitch, "_MainCamera", mainCamera.transform);

			// The batter (the core's "batsman animation-4", waiting away from the plate until Play walks him in) and the pitcher.
			GameObject batsman = GameStatesmanager.instance._Player.gameObject;
			// The batter waits 2 units left of the plate. A yaw of 90 turns his forward from +z to
			// +x, toward the plate.
			batsman.transform.position = new Vector3(-2, 0, -0.5f);
			batsman.transform.rotation = Quaternion.Euler(0, 90, 0);
			GameObject batter = Animated("Batter", batsman.transform);
			GameObject batterForEffect = Animated("BatterForEffect", batsman.transform);
			batterForEffect.SetActive(false);
			PlayerWalkHomeRunDerby walk = batsman.AddComponent<PlayerWalkHomeRunDerby>();
			// The target point is 1 unit nearer the plate than the batter's start, and the walk
			// starts disabled.
			walk._PlayerPositionObject = Build.Obj("PlayerPosition").transform;
			walk._PlayerPositionObject.position = new Vector3(-1, 0, -0.5f);
			walk._walk = PlayerWalkHomeRunDerby.Walk.WalkDisable;
			// These fields are also set through reflection.
			Build.Set(walk, "_PlayerObject", batter);
			Build.Set(walk, "_BatTexture", Renderered("Bat", batter.transform));
			Build.Set(walk, "_EffectPlayerObject", batterForEffect);
			Build.Set(walk, "_EffectBatTexture", Renderered("EffectBat", batterForEffect.transform));
			walk._PlayerMaterials = Materials("Player");
			walk._BarMaterials = Materials("Bat");
			GameObject pitcher = Animated("Pitcher", null);
			// The pitcher has no parent and stands at z 18.5, half a unit behind the ball creation
			// point at z 18.
			pitcher.transform.position = new Vector3(0, 0, 18.5f);
			AnimationHandlerHomeRunDerby animations = Build.Obj<AnimationHandlerHomeRunDerby>("AnimationHandler");
			animations._BatterPlayer = batter;
			animations._BatterForEffect = batterForEffect;
			animations._PitcherPlayer = pitcher;

			// Scoring with the level's ball prefabs: ten pitches, then ten effect balls.
			ScoringHomeRunDerby scoring = Build.Obj<ScoringHomeRunDerby>("Scoring");
			scoring._Red = new Material { name = "Red" };
			scoring._Green = new Material { name = "Green" };
			scoring._ExtraEffectGameObject = new[] { Renderered("ExtraBall1", scoring.transform), Renderered("ExtraBall2", scoring.transform) };
			BallControlsHomeRunDerby.BallType[] types = { BallControlsHomeRunDerby.BallType.Fast, BallControlsHomeRunDerby.BallType.RightLeft, BallControlsHomeRunDerby.BallType.TopDown, BallControlsHomeRunDerby.BallType.RightLeftTopDown };
			Transform[] balls = new Transform[20];
			for (int i = 0; i < 20; i++)
				balls[i] = Ball("Ball" + i, types[i % 4], i < 10 ? BallControlsHomeRunDerby.BallSpecialType.NONE : i % 2 == 0 ? BallControlsHomeRunDerby.BallSpecialType.GOLDEN : BallControlsHomeRunDerby.BallSpecialType.SILVER);
			// One level whose ball count of 20 equals the length of the balls array.
			scoring._LevelManager = new[] { new LevelManager { _LevelName = "Level1", _LevelNo = 1, _LevelBallCount = 20, _Ball = balls } };

			// The pitch and the swing.
			GameObject tabControls = Build.Obj("TabControls");
			// Both scripts share one object, and generation reaches the tab controls through
			// _TabControls.
			BallGenerationHomeRunDerby generation = tabControls.AddComponent<BallGenerationHomeRunDerby>();
			TabControlsHomeRunDerby tab = tabControls.AddComponent<TabControlsHomeRunDerby>();
			generation._BallCreationPoint = Build.Obj("BallCreationPoint").transform;
			generation._BallCreationPoint.position = new Vector3(0, 1.3f, 18);
			generation._TabControls = tab;
			// The dummy camera gets only its script, with no Camera component.
			generation._DummyCamera = Build.Obj("DummyCamera");
			generation._DummyCamera.AddComponent<DummyCameraScriptHomeRunDerby>();
			generation._Stick = stick;
			generation._Parent = stick.transform;
			generation._Picher = pitcher;
			tab._Stick = stick;
			tab._StickBg = stickBase;
			tab._StickObject = stickRing;
			tab._StickControls = stickControls;
			tab._Camera = mainCamera.GetComponent<Camera>();
			// Builds four clips named Hit0 to Hit3.
			tab._hitSound = Sounds("Hit", 4);
			// The sweet spot: a contact this near the stick's centre plays an effect camera.
			tab.mf_XEffectCameraMin = -8f;
			tab.mf_XEffectCameraMax = 8f;
			tab.mf_YEffectCameraMin = -0.08f;
			tab.mf_YEffectCameraMax = 0.08f;

			// The walls: behind the plate (a pitch that gets by) and the two foul walls.
			Wall("BackWall", OuterWallHomeRunDerby.eOutCondition.OutStraight, new Vector3(0, 5, -3), new Vector3(40, 10, 1), stickControls, mainCamera);
			// The foul walls at x ±45 line up with the stands' ends and run from z 0 to 60.
			Wall("LeftWall", OuterWallHomeRunDerby.eOutCondition.OutLeftRightFall, new Vector3(-45, 30, 30), new Vector3(2, 60, 60), stickControls, mainCamera);
			Wall("RightWall", OuterWallHomeRunDerby.eOutCondition.OutLeftRightFall, new Vector3(45, 30, 30), new Vector3(2, 60, 60), stickControls, mainCamera);

			// Comes last, after the stadium objects.
			AddBattingScreens();
		}

		/// <summary>The HUDs, the revive screens and the results on the secondary manager.</summary>
		static void AddBattingScreens()
		{
			// Each HUD's screen name is the level screen name of its mode.
			Hud(ArcadeLevel, GameLevelManagerHomeRunDerby.GameMode.Arcade);
			Hud(ClassicLevel, GameLevelManagerHomeRunDerby.GameMode.classic);
			Hud(DerbyLevel, GameLevelManagerHomeRunDerby.GameMode.Derby);

			AddExtratime time = Build.Screen<AddExtratime>(SecondManager, "AddExtratime", "watchvideosbutton", "usecoins", "NoButton");
			// Texts runs right after Screen, so it fills every GUIText field of these scripts,
			// since none is set yet.
			Texts(time);
			time._GoVideoAds = Build.Child(time.gameObject, "watchvideosbutton");
			// Each screen gets its own NotEnoughCoins popup prefab, because NoCoins builds a new
			// one on every call.
			time._NoCoins = NoCoins();
			AddExtrachance chance = Build.Screen<AddExtrachance>(SecondManager, "Addanotherchance", "watchvideosbutton", "usecoins", "NoButton");
			Texts(chance);
			chance._GoVideoAds = Build.Child(chance.gameObject, "watchvideosbutton");
			chance._NoCoins = NoCoins();

			// Each results screen gets the retry button name of its mode.
			Results("GameOverHomeRunDerby", "PlayAgain");
			Results("GameoverClassicmode", "Tryagainclassicmode");
			Results("GameOverHomeRunDerbySecondMode", "TryAgain");
		}

		static void Hud(string name, GameLevelManagerHomeRunDerby.GameMode mode)
		{
			GamePlayGUIItemsManagerHomeRunDerby gui = Build.Screen<GamePlayGUIItemsManagerHomeRunDerby>(SecondManager, name, "Pitch", "Restart", "Pause");
			// Pause sits in the top right corner, where a tap is not a swing.
			gui._pausebutton = Build.Child(gui.gameObject, "Pause");
			// The pause button goes near the top-right corner, and its hidden dummy copies the
			// same position.
			gui._pausebutton.transform.localPosition = new Vector3(0.97f, 0.96f, 0);
			gui._Dummypause = Build.Image("Dummypause", gui.transform).gameObject;
			gui._Dummypause.transform.localPosition = gui._pausebutton.transform.localPosition;
			gui._Dummypause.SetActive(false);
			// The level manager sits on the HUD's own object. Texts runs on it, not on the HUD
			// script, after it is added.
			GameLevelManagerHomeRunDerby level = gui.gameObject.AddComponent<GameLevelManagerHomeRunDerby>();
			level._GameMode = mode;
			Texts(level);
			level._TimeBar = Build.Image("TimeBar", gui.transform).transform;
			level._TimeBar.gameObject.AddComponent<MenuItemEntryAnim>();
			level._LastChanceText = Build.Text("LastChanceText", gui.transform).gameObject;
			level._GoOut = Build.Text("GoOut", gui.transform).gameObject;
			level._TotalOut = Build.Text("TotalOut", gui.transform).gameObject;
		}

		static void Results(string name, string again)
		{
			GameOverManagerHomeRunDerby results = Build.Screen<GameOverManagerHomeRunDerby>(SecondManager, name, again, "Exit", "Achievement", "LeaderBoard");
			Texts(results);
			// Five entries, all zero.
			results._TotalCoinsAtLevel = new int[5];
			results._Multiplier = Build.Obj("Multipler");
			Host.Prefab(results._Multiplier);
			// Null unless AddBracket has already run.
			results._DerbyPrefab = DerbyLevelModePrefab;
		}

		static Transform NoCoins()
		{
			PopUpManagerHomeRunDerby popup = Popup("NotEnoughCoins", PopUpManagerHomeRunDerby.PopUpType.NotEnoughCoins);
			return popup.transform;
		}

		/// <summary>A ball prefab of a pitch type, with its shadow, particle plane, trail and popups.</summary>
		static Transform Ball(string name, BallControlsHomeRunDerby.BallType type, BallControlsHomeRunDerby.BallSpecialType special)
		{
			GameObject ball = Build.Obj(name);
			ball.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
			ball.AddComponent<Renderer>();
			ball.AddComponent<TrailRenderer>().enabled = false;
			ball.AddComponent<SphereCollider>();
			Rigidbody body = ball.AddComponent<Rigidbody>();
			body.mass = 0.1f;
			BallControlsHomeRunDerby controls = ball.AddComponent<BallControlsHomeRunDerby>();
			controls._BallType = type;
			controls._BallSpecialType = special;
			// The masks are 1 << 8 = 256 for the stick and 1 << 9 = 512 for the base, matching the
			// layers set on those objects.
			controls._Sticklayer = 1 << StickLayer;
			controls._StickLayerBase = 1 << StickBaseLayer;
			controls._TimeIntervalToSpeedPopUp = 0.2f;
			controls._Shadow = Build.Obj("Shadow", ball.transform).transform;
			controls._ParticlePlane = Build.Obj("ParticlePlane", ball.transform).transform;
			controls._GuiTextObject = Build.Obj<TextMesh>("Distance", ball.transform);
			// Every ball builds its own popups and effects, so the twenty balls yield twenty sets:
			// one speed popup, nine score popups and six effects each.
			controls._SpeedPopUp = Popup("SpeedPopUp", PopUpManagerHomeRunDerby.PopUpType.None).gameObject;
			controls._HitPopUp = ScorePopup("HitPopUp");
			controls._HomeRunPopUpOneByOne = new[] { ScorePopup("HomeRunPopUp") };
			controls._HomeRunPopUpDerby = ScorePopup("HomeRunPopUpDerby");
			controls._HomeRunOutPopUpOneByOne = new[] { ScorePopup("HomeRunOutPopUp") };
			controls._HomeRunOutPopUpDerby = ScorePopup("HomeRunOutPopUpDerby");
			controls._MonsterHitPopUpOneByOne = new[] { ScorePopup("MonsterHitPopUp") };
			controls._MonsterHitPopUpDerby = ScorePopup("MonsterHitPopUpDerby");
			controls._LightHitPopUpOneByOne = new[] { ScorePopup("LightHitPopUp") };
			controls._LightHitPopUpDerby = ScorePopup("LightHitPopUpDerby");
			controls._GoodReaction = Sounds("GoodReaction", 2);
			controls._Particles = Effect("HitParticles");
			controls._LightHitParticles = Effect("LightHitParticles");
			controls._MultiplyerParcial = new[] { Effect("Multiplier2X"), Effect("Multiplier3X"), Effect("Multiplier5X") };
			return Host.Prefab(ball).transform;
		}

		/// <summary>A popup prefab whose first text shows its message.</summary>
		static PopUpManagerHomeRunDerby Popup(string name, PopUpManagerHomeRunDerby.PopUpType type)
		{
			PopUpManagerHomeRunDerby popup = Build.Obj<PopUpManagerHomeRunDerby>(name);
			popup._PopUpType = type;
			// The back image goes through Build.Image, so each popup takes a screen slot. The text
			// at index 0 carries the message.
			popup._PopUp = new[] { Build.Image("Back", popup.transform) };
			popup._PopUpText = new[] { Build.Text("Text", popup.transform) };
			Host.Prefab(popup.gameObject);
			return popup;
		}

		/// <summary>A score popup prefab, of the multiplier type, with its "ScoreCount" and "Mul" texts; its entry ends with the text's.</summary>
		static GameObject ScorePopup(string name)
		{
			PopUpManagerHomeRunDerby popup = Build.Obj<PopUpManagerHomeRunDerby>(name);
			popup._PopUpType = PopUpManagerHomeRunDerby.PopUpType.Multiplier;
			// Score popups have no images. The Mul text at index 1 carries the entry animation.
			popup._PopUp = new GUITexture[0];
			popup._PopUpText = new[] { Build.Text("ScoreCount", popup.transform), Build.Text("Mul", popup.transform) };
			popup._PopUpText[1].gameObject.AddComponent<MenuItemEntryAnim>();
			return Host.Prefab(popup.gameObject);
		}

		/// <summary>A particle effect prefab that removes itself.</summary>
		static GameObject Effect(string name)
		{
			return Host.Prefab(Build.Obj<AutoDestroyHomeRunDerby>(name).gameObject);
		}

		static GameObject EffectCamera(string name, RotateCameraHomeRunDerby.CameraEffect effect)
		{
			GameObject camera = Build.Obj(name);
			// One unit toward the mound from the plate, 1 up. The camera starts inactive.
			camera.transform.position = new Vector3(0, 1, 1);
			camera.AddComponent<Camera>();
			RotateCameraHomeRunDerby rotate = camera.AddComponent<RotateCameraHomeRunDerby>();
			rotate._CameraEffect = effect;
			rotate._ParticleEffect = Effect(name + "Particles");
			rotate._PowerHitSound = Build.Sound("PowerHit");
			GameObject dummyBall = Build.Obj(name + "Ball");
			dummyBall.AddComponent<AutoDestroyHomeRunDerby>();
			// The dummy ball prefab goes into a field that is set by reflection.
			Build.Set(rotate, "_BallGameObject", Host.Prefab(dummyBall).transform);
			camera.SetActive(false);
			return camera;
		}

		static BoxCollider Collider(string name, string tag, Vector3 position, Vector3 size)
		{
			BoxCollider box = Build.Obj<BoxCollider>(name);
			box.tag = tag;
			box.transform.position = position;
			// A new BoxCollider is a unit cube, so the scale alone gives the box its size.
			box.transform.localScale = size;
			return box;
		}

		/// <summary>A light tower whose lamp, named "Light", is hit by the ball.</summary>
		static GameObject LightTower(string name, Vector3 lampPosition)
		{
			GameObject tower = Build.Obj(name);
			tower.AddComponent<Renderer>();
			BoxCollider lamp = Build.Obj<BoxCollider>("Light", tower.transform);
			// The position is set in world space, so the lamp lands at this point whatever the
			// tower's position.
			lamp.transform.position = lampPosition;
			lamp.transform.localScale = new Vector3(10, 6, 1);
			Build.Obj("Bulb", lamp.transform);
			return tower;
		}

		/// <summary>A multiplier target that breaks into pieces when hit.</summary>
		static void Target(string name, Vector3 position)
		{
			GameObject target = Collider(name, "Untagged", position, new Vector3(8, 5, 1)).gameObject;
			target.AddComponent<Renderer>();
			Build.Obj("Piece", target.transform);
			Build.Obj("Particles", target.transform);
			// The breaking effect is added disabled.
			target.AddComponent<BreckingEffectHomeRunDerby>().enabled = false;
		}

		static void Wall(string name, OuterWallHomeRunDerby.eOutCondition condition, Vector3 position, Vector3 size, StickControlsHomeRunDerby stick, GameObject camera)
		{
			BoxCollider box = Collider(name, "Untagged", position, size);
			// The wall is a trigger, so balls pass into it rather than bouncing off.
			box.isTrigger = true;
			OuterWallHomeRunDerby wall = box.gameObject.AddComponent<OuterWallHomeRunDerby>();
			wall._eOutCondition = condition;
			wall._StickControls = stick;
			wall._MainCamera = camera.GetComponent<Camera>();
			// Each wall builds its own Miss0 to Miss2 clips, out popup, three whiff popups and
			// foul popup.
			wall._MissSound = Sounds("Miss", 3);
			GameObject outPopup = Build.Obj<AutoDestroyHomeRunDerby>("OutPopUp").gameObject;
			Build.Image("Out", outPopup.transform).gameObject.AddComponent<MenuItemEntryAnim>();
			wall._OutPrefab = Host.Prefab(outPopup);
			wall._WhiffPopUp = new[] { Popup("WhiffPopUp1", PopUpManagerHomeRunDerby.PopUpType.whoosp).gameObject, Popup("WhiffPopUp2", PopUpManagerHomeRunDerby.PopUpType.whoosp).gameObject, Popup("WhiffPopUp3", PopUpManagerHomeRunDerby.PopUpType.whoosp).gameObject };
			wall._Fall = Popup("FoulPopUp", PopUpManagerHomeRunDerby.PopUpType.None).gameObject;
		}

		static GameObject Animated(string name, Transform parent)
		{
			GameObject go = Build.Obj(name, parent);
			go.AddComponent<Animation>();
			go.AddComponent<Renderer>();
			return go;
		}

		static GameObject Renderered(string name, Transform parent)
		{
			GameObject go = Build.Obj(name, parent);
			go.AddComponent<Renderer>();
			return go;
		}

		static Material[] Materials(string name)
		{
			Material[] materials = new Material[6];
			// Six materials named with a 0 to 5 suffix, such as Player0 to Player5.
			for (int i = 0; i < 6; i++) materials[i] = new Material { name = name + i };
			return materials;
		}

		static AudioClip[] Sounds(string name, int count)
		{
			AudioClip[] clips = new AudioClip[count];
			// The suffix counts from 0, so Sounds("Miss", 3) gives Miss0, Miss1 and Miss2.
			for (int i = 0; i < count; i++) clips[i] = Build.Sound(name + i);
			return clips;
		}

		/// <summary>Gives each unset GUIText field of a script (public or serialized) a text on its object.</summary>
		static void Texts(Component script)
		{
			// Walks from the script's own type up to, but not into, MonoBehaviour. DeclaredOnly
			// reads each class's fields once, including private base-class ones. The script must
			// derive from MonoBehaviour, or BaseType reaches null and GetFields throws. A field
			// named _TotalCoins gets a child text named TotalCoins.
			for (System.Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.FieldType == typeof(GUIText) && f.GetValue(script) == null && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null))
						f.SetValue(script, Build.Text(f.Name.TrimStart('_'), script.transform));
		}
	}
}
