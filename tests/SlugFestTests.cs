/*
 * Drives the SlugFest round through a test host, checking its behaviour frame by frame. Most tests
 * call Play to load scene 0 and wait out the countdown, then advance time with Host.Step, Host.Run
 * or Until until a condition holds. They act through taps, tilt and mouse input and read the
 * game's singletons and named scene objects. SwingAtNextBall ties the pitch, the bat contact and
 * the tap together for the hitting tests. The flick and follower tests build their own objects
 * instead of loading the scene.
 */
using System;
using System.Linq;
using Example;
using Slugfest;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The SlugFest build: its scene 0 holds the round, from the countdown to the game over.</summary>
	public class SlugFestTests : Game
	{
		/// <summary>A screen point on no button, where a tap is a swing.</summary>
		static readonly Vector3 Field = new Vector3(480, 320, 0);

		/// <summary>Loads scene 0 and steps until the countdown has led to the settled "GameLevelManager" screen.</summary>
		static void Play()
		{
			SlugFestScenes.Register();
			Host.LoadScene(0);
			// Settled is the state the level screen reaches once its GUI items stop moving; the
			// five-second bound allows for the countdown.
			Until(() => Find<GamePlayGUIItemsManagerSlugFest>("GameLevelManager")?.meState == eGUI_ITEMS_MANAGER_STATE.Settled, 5f);
		}

		/// <summary>
		/// Looked up on every read, so it finds whichever ball the pitcher has spawned most
		/// recently, or null between pitches.
		/// </summary>
		static BallControlsSlugFest Ball { get { return UnityEngine.Object.FindObjectOfType<BallControlsSlugFest>(); } }

		static StickControlsSlugFest Stick { get { return Find<StickControlsSlugFest>("StickImage1"); } }

		static GameManagerSlugFest GameManager { get { return GameManagerSlugFest.instance; } }

		/// <summary>Waits for the next ball to reach the bat, then taps: the swing.</summary>
		static BallControlsSlugFest SwingAtNextBall()
		{
			// A tap only counts as a swing when the ball exists, the bat is touching it, and the
			// game manager allows a hit; waiting for all three makes the swing land.
			Until(() => Ball != null && Stick._CollisionStay == StickControlsSlugFest.CollisionStay.Contacts && GameManager._HitBall == GameManagerSlugFest.HitBall.CanHit, 10f);
			// The ball is captured before the tap because, once hit and finished, it is destroyed
			// and the Ball property would return the next pitch instead.
			BallControlsSlugFest ball = Ball;
			Host.Tap(Field);
			return ball;
		}

		/// <summary>A collider box on a layer, in world units.</summary>
		static GameObject Box(string name, Vector3 position, Vector3 size, int layer = 0)
		{
			GameObject box = Build.Obj(name);
			box.layer = layer;
			box.transform.position = position;
			box.AddComponent<BoxCollider>().size = size;
			return box;
		}

		static string PopUpText(string name)
		{
			// Unity names instantiated prefabs with a "(Clone)" suffix. A missing pop-up gives
			// null, so callers can poll for it with Until.
			GameObject popUp = GameObject.Find(name + "(Clone)");
			return popUp == null ? null : popUp.GetComponentInChildren<GUIText>().text;
		}

		[Fact]
		public void CountdownLeadsToTheLevelScreenWithItsHudThenThePitchAndRestartBeginsAgain()
		{
			SlugFestScenes.Register();
			Host.LoadScene(0);
			// A single frame is enough for the first countdown digit to exist.
			Host.Step(1f / 30f);
			Assert.NotNull(GameObject.Find("CountDown3"));
			Until(() => GameObject.Find("CountDown1") != null, 3f);
			Assert.Null(GameObject.Find("CountDown3"));
			Until(() => Find<GamePlayGUIItemsManagerSlugFest>("GameLevelManager")?.meState == eGUI_ITEMS_MANAGER_STATE.Settled, 2f);
			Assert.Null(GameObject.Find("CountDown1"));
			Assert.NotNull(Build.Child(GameObject.Find("GameLevelManager"), "Pitch"));
			// The clock reads "1 : 29" once the screen settles, a second into a ninety-second
			// round.
			Assert.Equal("1 : 29", Find<GameLevelManagerSlugFest>("GameLevelManager")._TotalTimeRest.text);
			Until(() => Ball != null, 3f);

			Build.Tap("Restart");
			Host.Step(1f / 30f);
			// Restart removes the level screen and the ball within one frame and puts the
			// countdown back.
			Assert.Null(GameObject.Find("GameLevelManager"));
			Assert.Null(Ball);
			Assert.NotNull(GameObject.Find("CountDown3"));
		}

		[Fact]
		public void PitchMakesALevelBallThatFliesAtTheBatWithItsTypeForcesAndShowsItsSpeed()
		{
			Play();
			Until(() => Ball != null, 3f);
			BallControlsSlugFest ball = Ball;
			// The spawned ball must be a clone of one of the level 0 ball prefabs.
			Assert.Contains(ScoringSlugFest.instance._LevelManager[0]._Ball, b => b.name + "(Clone)" == ball.name);
			Assert.Equal(BallControlsSlugFest.BallType.TopDown, ball._BallType);
			// A negative z velocity means the ball travels from the pitcher toward the bat.
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z < -10f);
			// The sinker is held up early and drops late.
			Until(() => ball.GetComponent<Rigidbody>().velocity.y > 0f, 0.3f);
			Until(() => ball.GetComponent<Rigidbody>().velocity.y < -2f, 1f);
			string speed = PopUpText("SpeedPopUp");
			// The reported speed must be a whole number from 80 to 94 MPH.
			Assert.Matches("^Sinker Ball (8[0-9]|9[0-4]) MPH$", speed);
			PopUpManagerSlugFest popUp = UnityEngine.Object.FindObjectOfType<PopUpManagerSlugFest>();
			Until(() => popUp._PopUpText[0].color.a < 0.5f, 3f);
			// Comparing with null uses Unity's overloaded equality, which is true once the pop-up
			// has been destroyed.
			Until(() => popUp == null, 3f);
		}

		[Fact]
		public void TiltAimsTheStickAndATapOnContactLaunchesTheBallThroughTheEffectAndShotCameras()
		{
			Play();
			float x = Stick.transform.position.x;
			// A small sideways tilt of 0.05 moves the stick more than 0.2 units right within one
			// frame.
			Host.SetTilt(new Vector3(0.05f, -1f, 0f));
			Host.Step(1f / 30f);
			Assert.True(Stick.transform.position.x > x + 0.2f);
			Host.SetTilt(new Vector3(0f, -1f, 0f));
			Host.Step(1f / 30f);
			// With the tilt back at zero the stick returns to its starting x within three
			// decimals, so tilt sets the position rather than adding to it.
			Assert.Equal(x, Stick.transform.position.x, 3);

			BallControlsSlugFest ball = SwingAtNextBall();
			GameObject effect = GameManager._CameraParticleEffect;
			Assert.True(effect.activeSelf);
			Assert.False(GameManager._MainCamera.gameObject.activeSelf);
			// While the effect camera plays, the clock is stopped and the ball is frozen as
			// kinematic.
			Assert.Equal(GameManagerSlugFest.TimeRunning.None, GameManager._TimeRunning);
			Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
			Quaternion turn = effect.transform.rotation;
			Host.Run(1.2f);
			// After 1.2 seconds the effect camera has turned.
			Assert.NotEqual(turn, effect.transform.rotation);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<Slugfest.CameraParticlesParent>());

			Until(() => ball._BallState == BallControlsSlugFest.BallState.Hit, 2f);
			Host.Step(1f / 30f);
			Assert.False(effect.activeSelf);
			Assert.Equal(GameManagerSlugFest.TimeRunning.Running, GameManager._TimeRunning);
			// Once hit, the ball flies back out with z velocity above 10, the opposite of its
			// pitch.
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 10f);
			// Exactly one shot camera must be active, and it must be looking at the ball.
			GameObject shot = Assert.Single(GameManager._Camera, c => c.activeSelf);
			Assert.Same(ball.transform, shot.GetComponent<SmoothLookAtSlugFest>().target);
			turn = shot.transform.rotation;
			Host.Step(1f / 30f);
			Assert.NotEqual(turn, shot.transform.rotation);
			// The ball's label ends in " FT", its distance.
			Assert.EndsWith(" FT", ball._GuiTextObject.text);

			// Restart during the shot starts the next round at the normal time scale.
			Until(() => Time.timeScale == 2f, 2f);
			Build.Tap("Restart");
			// The check runs straight after the tap with no step, so Restart resets the time scale
			// at once.
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void AHomeRunAddsTimeDistance250AndBonusAndAGroundBallScoresItsDistanceAndResetsTheBonus()
		{
			Play();
			ScoringSlugFest scoring = ScoringSlugFest.instance;
			BallControlsSlugFest ball = SwingAtNextBall();
			Until(() => PopUpText("HomeRunPopUp") != null, 10f);
			// The pop-up text is "+" followed by the distance, so the sign is stripped before
			// parsing.
			int distance = int.Parse(PopUpText("HomeRunPopUp").TrimStart('+'));
			Assert.InRange(distance, 300, 500);
			// A home run scores its distance plus 250, so a 400 ft home run adds 650.
			Assert.Equal(distance + 250, scoring._Score);
			Assert.Equal(2, scoring._HrBonus);
			// Each home run earns five seconds of extra time.
			Assert.Equal(5, GameManager._ExtraHomeRunTime);
			Assert.Same(scoring._Green, scoring._ExtraEffectGameObject[0].GetComponent<Renderer>().material);
			Host.Step(1f / 30f);
			Assert.Equal((distance + 250).ToString(), scoring._ScoreText.text);
			Assert.Equal("2X", scoring._HrBonusText.text);

			// CameraBack readies the next pitch two seconds later.
			Host.Run(2.1f);
			// Unity's overloaded equality is used because the destroyed ball's C# reference is
			// still non-null; Assert.Null would fail.
			Assert.True(ball == null);
			Assert.True(GameManager._MainCamera.gameObject.activeSelf);
			Assert.DoesNotContain(GameManager._Camera, c => c.activeSelf);
			Until(() => Ball != null, 3f);

			SwingAtNextBall();
			Until(() => PopUpText("HitPopUp") != null, 10f);
			int ground = int.Parse(PopUpText("HitPopUp").TrimStart('+'));
			Assert.InRange(ground, 50, 300);
			// A ground ball adds only its distance, with no 250 bonus, and it sets the home-run
			// bonus back to 1.
			Assert.Equal(distance + 250 + ground, scoring._Score);
			Assert.Equal(1, scoring._HrBonus);
			Assert.Equal(0, scoring._Outs);
		}

		[Fact]
		public void ClockCountsDownWithItsBarAndWarningsThenGameOverLeadsToTheDummyScreen()
		{
			Play();
			GameLevelManagerSlugFest level = Find<GameLevelManagerSlugFest>("GameLevelManager");
			Until(() => level._TotalTimeRest.text == "0 : 45", 50f);
			// With 45 of 90 seconds left, the time bar's alpha cutoff is 0.5, to one decimal
			// place.
			Assert.Equal(0.5f, level._FrontTexture.material.GetFloat("_Cutoff"), 1);
			Assert.Equal(0f, level._TimeAboutToOverSound[0]._Time);
			Until(() => level._TotalTimeRest.text == "0 : 25", 25f);
			// The first warning sound starts within a second of the clock reaching 0 : 25; the
			// third one follows later.
			Until(() => level._TimeAboutToOverSound[0]._Time > 0f, 1.1f);
			Until(() => level._TimeAboutToOverSound[2]._Time > 0f, 20f);

			Until(() => GameObject.Find("GameOver") != null, 15f);
			Assert.Equal("0 : 00", level._TotalTimeRest.text);
			Assert.Equal(GameManagerSlugFest.GameState.GameOver, GameManager._gameState);
			Assert.False(GameManager._BgSound.activeSelf);
			Until(() => GameObject.Find("DummyScreenSlugFest") != null, 3f);
			Assert.Null(GameObject.Find("GameLevelManager"));
			// After game over the rotating camera is the one left running.
			Assert.True(Find<CameraEnableDisableSlugFest>("CameraEnableDisable")._RotateCamera.activeSelf);
			Host.Run(5f);
			// No further pitches come in the five seconds after game over.
			Assert.Null(Ball);
		}

		[Fact]
		public void AnUnhitBallIsAnOutAtTheBackWallAWhiffIfSwungAtAndAHitBallIntoASideWallIsAFoul()
		{
			Play();
			ScoringSlugFest scoring = ScoringSlugFest.instance;
			Until(() => Ball != null, 3f);
			Until(() => scoring._Outs == 1, 3f);
			Assert.NotNull(GameObject.Find("OutPopUp(Clone)"));
			// A ball nobody swung at is an out without a whiff effect.
			Assert.Null(UnityEngine.Object.FindObjectsOfType<AutoDestroySlugFest>().FirstOrDefault(p => p.name.StartsWith("Whiff")));
			Assert.Null(Ball);

			// The next pitch comes a second later; a swing before the ball reaches the bat is a whiff.
			Until(() => Ball != null && GameManager._HitBall == GameManagerSlugFest.HitBall.CanHit, 4f);
			Host.Tap(Field);
			Until(() => scoring._Outs == 2, 3f);
			Assert.NotNull(UnityEngine.Object.FindObjectsOfType<AutoDestroySlugFest>().FirstOrDefault(p => p.name.StartsWith("Whiff")));

			// Aimed left, the bat meets the ball with its right end and sends it foul.
			Host.SetTilt(new Vector3(-0.06f, -1f, 0f));
			Host.Step(1f / 30f);
			BallControlsSlugFest ball = SwingAtNextBall();
			Until(() => scoring._Outs == 3, 10f);
			Assert.True(ball == null);
			Assert.NotNull(GameObject.Find("FoulPopUp(Clone)"));
			// Fouls and outs add nothing to the score.
			Assert.Equal(0, scoring._Score);
			Until(() => Ball != null, 4f);
		}

		[Fact]
		public void AFlickFromTheBallLandsOnTheThrowLayerBehindOtherGeometryAndAReleaseEndsTheBirdGesture()
		{
			Camera main = Build.Obj<Camera>("Main Camera");
			main.tag = "MainCamera";
			Box("Ball(Clone)", new Vector3(0f, 0f, 10f), Vector3.one);
			Box("Net", new Vector3(6f, 0f, 12f), new Vector3(8f, 20f, 0.2f));
			// The throw target sits on layer 10 with its front face at z 29.5 (centre 30, depth
			// 1). The Net on layer 0 lies nearer, in the line of the cursor.
			Box("ThrowGround", new Vector3(10f, 0f, 30f), new Vector3(40f, 40f, 1f), 10);
			FlickControlSlugFest flick = Build.Obj<FlickControlSlugFest>("FlickControl");
			// 1 << 10 is the layer mask for layer 10 alone, so the ray ignores the Net and lands
			// on ThrowGround.
			flick._layer = 1 << 10;
			flick._PlayerCreated = Build.Obj<Rigidbody>("Thrown").transform;
			Host.SetMouse(Field, false);
			Host.Step(1f / 30f);
			Host.SetMouse(main.WorldToScreenPoint(new Vector3(6f, 0f, 12f)), false);
			Host.Step(1f / 30f);
			// The thrown object ends at the front face of ThrowGround, not on the Net at z 12.
			Assert.Equal(29.5f, flick._PlayerCreated.position.z, 2);

			// A press released off the bird, or on it short of the swipe, leaves the gesture idle.
			Box("Bird", new Vector3(0f, 0f, 5f), Vector3.one).tag = "AI";
			FlickControllerSlugFest birds = Build.Obj<FlickControllerSlugFest>("FlickController");
			birds._swipeDistance = 100f;
			// Each tap presses and releases at one point, covering none of the 100-unit swipe
			// distance.
			foreach (Vector3 point in new[] { new Vector3(100f, 100f, 0f), Field })
			{
				Host.Tap(point);
				Assert.Equal(FlickControllerSlugFest._flickStates.IDLE, birds._mCurrentState);
			}
		}

		[Fact]
		public void AVideoFollowerEnabledFirstTakesTheTargetAndStandsBesideTheSecondaryCamera()
		{
			SmoothFollowerSlugFest main = Build.Obj<SmoothFollowerSlugFest>("BallFollowCamera");
			main._Target = Build.Obj("Target").transform;
			GameObject video = Build.Obj("VideoCamera");
			// Unity runs OnEnable only when the object becomes active, so it is disabled first and
			// the fields are set before the follower starts.
			video.SetActive(false);
			SmoothFollowerSlugFest follower = video.AddComponent<SmoothFollowerSlugFest>();
			follower._VideoCamera = true;
			follower._SmoothFollower = main;
			follower._SecondryCamera = Build.Obj("SecondryCamera").transform;
			follower._SecondryCamera.position = new Vector3(5f, 3f, -2f);
			video.SetActive(true);
			Assert.Same(main._Target, follower._Target);
			// The video follower stands 20 units along negative x from the secondary camera at (5,
			// 3, -2), at the same height and depth.
			Assert.Equal(new Vector3(-15f, 3f, -2f), video.transform.position);
		}

		[Fact]
		public void ASwipeFromTheGroundOntoTheBallPutsItOnTheThrowLayerNotOnTheBall()
		{
			Play();
			Until(() => Ball != null, 3f);
			BallControlsSlugFest ball = Ball;
			ball.tag = "Ball";
			Camera main = Camera.main;
			main.transform.position = new Vector3(0f, 2.4f, 10f);
			// The throw plane's front face is at z 39.5 (centre 40, depth 1), on layer 10 to match
			// the swipe's mask.
			Box("ThrowPlane", new Vector3(0f, 0f, 40f), new Vector3(100f, 100f, 1f), 10);
			SwipeControlsSlugFest swipe = Build.Obj<SwipeControlsSlugFest>("SwipeControls");
			swipe._Camera = main;
			swipe._TrailObject = Build.Obj("Trail").transform;
			swipe._PlayerCreated = ball.transform;
			swipe._layer = 1 << 10;
			swipe._BallMinPosition = 0f;
			swipe._BallMaxPosition = 20f;
			swipe.mbReadForThrow = true;
			Host.SetMouse(main.WorldToScreenPoint(new Vector3(0f, 0f, 15f)), true);
			Host.Step(1f / 30f);
			Host.SetMouse(main.WorldToScreenPoint(ball.transform.position), true);
			Host.Step(1f / 30f);
			// The ball lands on the plane's front face rather than at its own screen point, and it
			// counts as hit.
			Assert.Equal(39.5f, ball.transform.position.z, 2);
			Assert.Equal(BallControlsSlugFest.BallState.Hit, ball._BallState);
		}

		[Fact]
		public void AReplayAtTheEndOfItsPositionsHandsTheBallBackToPhysicsOnce()
		{
			Play();
			Until(() => Ball != null, 3f);
			DummyCameraScriptSlugFest replay = Find<DummyCameraScriptSlugFest>("DummyCamera");
			// The follow component is added and given a frame to start before the replay state is
			// switched.
			replay.gameObject.AddComponent<SmoothFollowSlugFest>();
			Host.Step(1f / 30f);
			replay._BallPositionRecord = DummyCameraScriptSlugFest.BallPositionRecord.PositionShow;
			Host.Step(1f / 30f);
			Rigidbody body = Ball.GetComponent<Rigidbody>();
			Vector3 velocity = body.velocity;
			// At the end of the replay the ball is no longer kinematic.
			Assert.False(body.isKinematic);
			Host.Step(1f / 30f);
			Assert.Equal(DummyCameraScriptSlugFest.BallPositionRecord.None, replay._BallPositionRecord);
			// One frame later the replay state is back to None and physics has changed the
			// velocity.
			Assert.NotEqual(velocity, body.velocity);
		}

		/// <summary>Health emptied by any amount, not only 0.16, raises game over.</summary>
		[Fact]
		public void HealthRunningOutEndsTheGameWhateverTheLastReduction()
		{
			Play();
			bool over = false;
			// The handler is attached before the reduction, and the assert follows it with no
			// step, so GameOver must fire during HealthBarIncreseDecrese itself.
			EventManagerSlugFest.instance.GameOver += () => over = true;
			LevelManagementSlugFest.instance.HealthBarIncreseDecrese(1.5f, false);
			Assert.True(over);
		}

		/// <summary>The first two home-run bonuses light one extra-ball indicator each; the third earns the extra ball.</summary>
		[Fact]
		public void TwoBonusesLightBothExtraBallIndicatorsAndTheThirdEarnsAnExtraBall()
		{
			Play();
			ScoringSlugFest scoring = ScoringSlugFest.instance;
			// Two bonuses light the indicators green without granting an extra ball; the third
			// turns them red and sets _ExtraBall to 1.
			scoring.UpdateHrBonus();
			scoring.UpdateHrBonus();
			Assert.All(scoring._ExtraEffectGameObject, g => Assert.Same(scoring._Green, g.GetComponent<Renderer>().material));
			Assert.Equal(0, scoring._ExtraBall);
			scoring.UpdateHrBonus();
			Assert.All(scoring._ExtraEffectGameObject, g => Assert.Same(scoring._Red, g.GetComponent<Renderer>().material));
			Assert.Equal(1, scoring._ExtraBall);
		}
	}
}
