/*
 * Drives Arcade and Classic batting rounds the way a user would, through the inherited Boot, Tap,
 * Find and Until and a Host that steps game time and feeds taps, tilt, mouse, keys and app pause.
 * The round tests seed PlayerPrefs, then call StartRound, which boots to the menu, taps the mode
 * and waits for the settled level screen. NextBall, Swing and Land then wait on the pitch, the
 * contact and the scored hit, and Loaded waits for a later screen such as the extra-time offer or
 * the results. Game state is read through static instance singletons at the moment of each check.
 * Keys the scenes read on load go in before StartRound or Boot, while ShortRound and the bests
 * shown by the offer are set once the round is running.
 */
using System;
using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The batting jobs of Arcade and Classic. A round starts as the user starts it: the
	/// main menu's Play or ClassicMode with the tutorial passed, the countdown 3, 2, 1 and the
	/// batter's walk-in, then the mode's level screen on the secondary manager.
	/// </summary>
	public class BattingTests : Game
	{
		/// <summary>
		/// Read on every access rather than cached, so each check sees whatever instance is current
		/// at that moment.
		/// </summary>
		static GameManagerHomeRunDerby GameManager { get { return GameManagerHomeRunDerby.instance; } }

		static ScoringHomeRunDerby Scoring { get { return ScoringHomeRunDerby.instance; } }

		/// <summary>
		/// Looked up by the object name StickImage1 on each access; the same stick is moved by tilt
		/// in one test and placed by hand in Swing.
		/// </summary>
		static StickControlsHomeRunDerby Stick { get { return Find<StickControlsHomeRunDerby>("StickImage1"); } }

		/// <summary>Boots to the menu, taps the mode's button, and waits until the HUD has settled.</summary>
		static GamePlayGUIItemsManagerHomeRunDerby StartRound(GameManagerHomeRunDerby.GameMode mode)
		{
			// Set ahead of Boot so the scenes it loads already find the tutorial marked as passed.
			PlayerPrefs.SetInt("Tutorialset", 1);
			Boot();
			bool classic = mode == GameManagerHomeRunDerby.GameMode.Classic;
			Tap("MainPageHomeRunDerbySecondary", classic ? "ClassicMode" : "Play");
			string level = classic ? DerbyScenes.ClassicLevel : DerbyScenes.ArcadeLevel;
			// One second of game time is run before the checks: at that point the batter must
			// still be walking in and the level screen must already be settled.
			Host.Run(1f);
			// The batter is still walking in from his place to the plate.
			Assert.True(PlayerWalkHomeRunDerby.instance.transform.position.x < PlayerWalkHomeRunDerby.instance._PlayerPositionObject.position.x);
			GamePlayGUIItemsManagerHomeRunDerby hud = Find<GamePlayGUIItemsManagerHomeRunDerby>(level);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, hud.meState);
			// The level screen must be a child of the secondary manager's transform, not merely
			// present in the scene.
			Assert.Equal(DerbyScenes.SecondManager.transform, hud.transform.parent);
			return hud;
		}

		/// <summary>Waits for the next pitched ball.</summary>
		static BallControlsHomeRunDerby NextBall()
		{
			BallControlsHomeRunDerby old = BallControlsHomeRunDerby.instance;
			// Waits for a ball other than the one that was current at the call, so a caller never
			// gets the previous pitch back. The null test on CreatedBall comes first because
			// calling GetComponent through a null reference would throw before any ball exists.
			Until(() => BallGenerationHomeRunDerby.instance.CreatedBall != null && BallGenerationHomeRunDerby.instance.CreatedBall.GetComponent<BallControlsHomeRunDerby>() != old);
			return BallGenerationHomeRunDerby.instance.CreatedBall.GetComponent<BallControlsHomeRunDerby>();
		}

		/// <summary>Steps until the ball's hit is scored (its state leaves Hit).</summary>
		static void Land(BallControlsHomeRunDerby ball)
		{
			// The null test also ends the wait when the ball object is already gone, which Unity's
			// overloaded equality reports as null for a destroyed object.
			Until(() => ball == null || ball._BallState != BallControlsHomeRunDerby.BallState.Hit);
		}

		/// <summary>Steps until the current screen of the secondary manager is the named one.</summary>
		static T Loaded<T>(string name, float seconds = 120f) where T : GUIItemsManager
		{
			// Both conditions are needed, because a screen that is found while it is still moving
			// in is not yet Settled. The 120 s default is long enough to wait out a whole Arcade
			// clock, which the extra-time tests rely on.
			Until(() => Find<T>(name) != null && Find<T>(name).meState == eGUI_ITEMS_MANAGER_STATE.Settled, seconds);
			return Find<T>(name);
		}

		/// <summary>Misses a swing at the next pitch: the tap comes before the ball reaches the stick.</summary>
		static void MissNextPitch()
		{
			NextBall();
			// Tapping as soon as the hit window opens, with the stick left where it is, is a swing
			// that misses; the round counts it as an out.
			Until(() => GameManager._HitBall == GameManagerHomeRunDerby.HitBall.CanHit);
			TapScreen();
		}

		/// <summary>The seconds the Arcade clock shows, "m:ss".</summary>
		static int Clock(GameLevelManagerHomeRunDerby level)
		{
			string[] parts = level._TotalTimeRest.text.Split(':');
			// Seconds must be zero-padded to two digits: 1:05 passes and gives 1 * 60 + 5 = 65,
			// while 1:5 fails here.
			Assert.Equal(2, parts[1].Length);
			return int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
		}

		/// <summary>Makes the Arcade round 30 s long, as a shorter setting of its time would.</summary>
		static void ShortRound()
		{
			// Written straight into the field after StartRound, so it applies to the round that is
			// already running.
			GameStatesmanager.instance._Gametime = 30;
		}

		/// <summary>A text of a screen by name.</summary>
		static GUIText Text(Component screen, string name)
		{
			return Build.Child(screen.gameObject, name).GetComponent<GUIText>();
		}

		/// <summary>A returning player's saved totals, set before the scene loads.</summary>
		static void Saved(int coins, int tickets)
		{
			// Written before the scene loads. The coins revive test then expects the wallet to
			// start from these totals: 300 coins less 200 for the revive leaves 100.
			PlayerPrefs.SetInt("LoadticketandCoin", 1);
			PlayerPrefs.SetInt("TotalCoin", coins);
			PlayerPrefs.SetInt("TotalTickets", tickets);
		}

		/// <summary>Taps the middle of the screen, away from the HUD's buttons.</summary>
		static void TapScreen()
		{
			Host.Tap(new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0));
		}

		/// <summary>
		/// Aims the stick as tilt would, with the ball's centre dx right of and dy above the stick's
		/// centre once the ball is near, and taps when the ball touches the stick.
		/// </summary>
		static BallControlsHomeRunDerby Swing(float dx, float dy)
		{
			BallControlsHomeRunDerby ball = NextBall();
			// Aiming starts once the ball is within 4 units of the plate along z, just before
			// contact.
			Until(() => ball.transform.position.z < 4f);
			// Predicts where the ball will be after one 1/30 s step. For example, a ball at (0.2,
			// 1.1, 3.5) moving at (0, 0, -30) gives (0.2, 1.1, 2.5), and with dx 0.06 and dy -0.15
			// the stick goes to (0.14, 1.25).
			Vector3 next = ball.transform.position + ball.GetComponent<Rigidbody>().velocity / 30f;
			Stick.transform.position = new Vector3(next.x - dx, next.y - dy, Stick.transform.position.z);
			Host.Step(1f / 30f);
			// The step must leave the ball touching the stick; if it does not, the helper fails
			// here instead of tapping at nothing.
			Assert.Equal(StickControlsHomeRunDerby.CollisionStay.Contacts, Stick._CollisionStay);
			// Re-aims from the contact point the ball recorded in hit1, so the offset is measured
			// from where the ball actually touched, and then taps while the contact lasts.
			Stick.transform.position = new Vector3(ball.hit1.point.x - dx, ball.hit1.point.y - dy, Stick.transform.position.z);
			TapScreen();
			return ball;
		}

		[Fact]
		public void PitchFromReadyForPitchMakesALevelBallAtTheCreationPointThatComesAtTheBatterWithTheSpeedPopupAndRestartLeaves()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallGenerationHomeRunDerby generation = BallGenerationHomeRunDerby.instance;
			// The HUD's Pitch during the pitcher's wind-up readies the pitch again; one ball still comes.
			Build.Tap("Pitch");
			// Tapping Pitch puts the generation back to ReadyForPitch, and one 1/30 s step turns
			// it to PitchBall.
			Assert.Equal(BallGenerationHomeRunDerby.Pitch.ReadyForPitch, generation._Pitch);
			Host.Step(1f / 30f);
			Assert.Equal(BallGenerationHomeRunDerby.Pitch.PitchBall, generation._Pitch);
			BallControlsHomeRunDerby ball = NextBall();
			// The pitched ball must be a clone of one of the first ten balls listed by level
			// manager 0; removing the (Clone) suffix makes the names comparable.
			Assert.Contains(ball.name.Replace("(Clone)", ""), Scoring._LevelManager[0]._Ball.Take(10).Select(b => b.name));
			Assert.True(Vector3.Distance(ball.transform.position, generation._BallCreationPoint.position) < 1.5f);
			Assert.Equal(GameManagerHomeRunDerby.ShotHit.Coming, GameManager._ShotHit);
			float z = ball.transform.position.z;
			// After 0.3 s the ball must be moving towards the batter faster than 20 units per
			// second along -z and must have covered more than 5 units.
			Host.Run(0.3f);
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z < -20f);
			Assert.True(ball.transform.position.z < z - 5f);
			PopUpManagerHomeRunDerby popup = Find<PopUpManagerHomeRunDerby>("SpeedPopUp(Clone)");
			// The speed popup names one of four pitch kinds and a two-digit speed, such as Curve
			// Ball 72 MPH.
			Assert.Matches("^(Fast|Curve|Fast Curve|Sinker) Ball \\d\\d MPH$", popup._PopUpText[0].text);
			// Only one ball exists, even though Pitch was tapped during the wind-up.
			Assert.Single(UnityEngine.Object.FindObjectsOfType<BallControlsHomeRunDerby>());
			Build.Tap("Restart");
			// Restart loads scene 0, not the menu, which Boot reaches at scene 1.
			Assert.Equal(0, Application.loadedLevel);
		}
	
		[Fact]
		public void TiltMovesTheStickWithinItsLimits()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			StickControlsHomeRunDerby stick = Stick;
			Vector3 start = stick.transform.position;
			// A 0.05 tilt on x must move the stick more than 0.2 units right in one 1/30 s step;
			// adding -0.05 on z must then raise it by the same margin.
			Host.SetTilt(new Vector3(0.05f, -1, 0));
			Host.Step(1f / 30f);
			Assert.True(stick.transform.position.x > start.x + 0.2f);
			Host.SetTilt(new Vector3(0.05f, -1, -0.05f));
			Host.Step(1f / 30f);
			Assert.True(stick.transform.position.y > start.y + 0.2f);
			// A tilt far beyond the range drives both axes to their upper limits within 0.2 s,
			// while the stick's z never changes.
			Host.SetTilt(new Vector3(3, -1, -3));
			Host.Run(0.2f);
			Assert.Equal(new Vector3(stick._XMaxValue, stick._YMaxValue, start.z), stick.transform.position);
		}

		[Fact]
		public void ATapWhileTheBallTouchesTheStickLaunchesItWithTheShotCameraOfItsAngle()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallControlsHomeRunDerby ball = Swing(0.06f, -0.15f);
			TabControlsHomeRunDerby tab = Find<TabControlsHomeRunDerby>("TabControls");
			Assert.Equal(BallControlsHomeRunDerby.BallState.Hit, ball._BallState);
			Assert.Equal(GameManagerHomeRunDerby.ShotHit.Hit, GameManager._ShotHit);
			Vector3 v = ball.GetComponent<Rigidbody>().velocity;
			// With the stick 0.06 left of and 0.15 above the ball's centre, the launch goes away
			// from the batter (+z), upwards and to the right.
			Assert.True(v.z > 15f && v.y > 10f && v.x > 0f);
			// 6 to 18 degrees to the right is the sixth of the nine shot cameras.
			Assert.InRange(tab._xDiff + tab._xDiffBg, 6f, 18f);
			Assert.True(GameManager._Camera[5].activeSelf);
			// The active shot camera follows this very ball, and the main camera is switched off
			// while it does.
			Assert.Equal(ball.transform, GameManager._Camera[5].GetComponent<SmoothLookAtHomeRunDerby>().target);
			Assert.False(GameManager._MainCamera.gameObject.activeSelf);

			// Restart during the shot starts the next round at the normal time scale.
			Until(() => Time.timeScale == 2f, 1f);
			Build.Tap("Restart");
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void ATapThatMissesIsAnOutAndTheSweetSpotPlaysTheEffectCameraBeforeTheLaunch()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallControlsHomeRunDerby ball = NextBall();
			Until(() => GameManager._HitBall == GameManagerHomeRunDerby.HitBall.CanHit);
			TapScreen();
			// The missed tap counts one out at once and sets the hit state back to NotHit before
			// the ball is gone.
			Assert.Equal(1, Scoring._Outs);
			Assert.Equal(GameManagerHomeRunDerby.HitBall.NotHit, GameManager._HitBall);
			Until(() => ball == null);
			// Exactly one clip whose name starts with Miss is played, and one of the three whiff
			// popups is shown.
			Assert.Single(Host.PlayedClips, c => c.name.StartsWith("Miss"));
			Assert.Equal(GameManagerHomeRunDerby.ShotHit.Miss, GameManager._ShotHit);
			Assert.NotNull(GameObject.Find("WhiffPopUp1(Clone)") ?? GameObject.Find("WhiffPopUp2(Clone)") ?? GameObject.Find("WhiffPopUp3(Clone)"));

			// A zero offset hits the sweet spot: the ball is held kinematic at half time scale
			// while an effect camera plays, and only then is it launched.
			ball = Swing(0f, 0f);
			Assert.NotEqual(BallControlsHomeRunDerby.BallState.Hit, ball._BallState);
			Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
			Assert.True(GameManager._SlowEffectCamera.activeSelf || GameManager._CameraParticleEffect.activeSelf);
			Assert.Equal(0.5f, Time.timeScale);
			Until(() => ball._BallState == BallControlsHomeRunDerby.BallState.Hit);
			Assert.False(ball.GetComponent<Rigidbody>().isKinematic);
			// Once released, the ball leaves faster than 20 units per second along +z, the effect
			// cameras are off and shot camera index 4 is on; the out count stays at 1 from the
			// whiff.
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 20f);
			Assert.False(GameManager._SlowEffectCamera.activeSelf || GameManager._CameraParticleEffect.activeSelf);
			Assert.True(GameManager._Camera[4].activeSelf);
			Assert.Equal(1, Scoring._Outs);

			// The whiff hid the HUD's Pause; the scored ball's multiplier popup shows it again.
			GamePlayGUIItemsManagerHomeRunDerby hud = Find<GamePlayGUIItemsManagerHomeRunDerby>(DerbyScenes.ArcadeLevel);
			Assert.False(hud._pausebutton.activeSelf);
			// Land waits until the hit is scored, and the Pause button must then come back within
			// 3 s.
			Land(ball);
			Until(() => hud._pausebutton.activeSelf, 3f);
			Build.Tap("Pause");
			Assert.Equal(GameManagerHomeRunDerby.GameState.Pause, GameManager._gameState);
		}

		[Fact]
		public void AHomeRunIntoTheStandsScoresWithItsPopupStatisticsAndExtraTimeThenTheNextPitchComes()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallControlsHomeRunDerby ball = Swing(0.06f, -0.15f);
			Land(ball);
			// This is the only home run so far, so the highest distance is this hit's. For
			// example, a 320 hit gives a score of 570 (distance plus 250), the popup +320 and 3
			// seconds of extra time, from 320 / 100 in integer division.
			int distance = GameStatesmanager.instance._HighestDistanceHomeRun;
			Assert.InRange(distance, 200, 500);
			Assert.Equal(distance + 250, Scoring._Score);
			Assert.Equal("+" + distance, Find<GUIText>("HomeRunPopUp(Clone)/ScoreCount").text);
			Assert.Equal(1, GameStatesmanager.instance._HomeRunCount);
			Assert.Equal(1, GameStatesmanager.instance._LongestStrek);
			Assert.Equal(distance, GameStatesmanager.instance._BallTravelled);
			Assert.Equal(distance / 100, GameManager._ExtraHomeRunTime);
			Assert.Equal(0, Scoring._Outs);
			// Once the ball is destroyed, the main camera returns and shot camera index 5 is off.
			Until(() => ball == null);
			Assert.True(GameManager._MainCamera.gameObject.activeSelf);
			Assert.False(GameManager._Camera[5].activeSelf);

			// The next ball, hit high over the stands, lands on the ground far out: a home run that
			// keeps the streak and counts its distance once.
			BallControlsHomeRunDerby high = Swing(0.06f, -0.15f);
			Assert.NotEqual(ball, high);
			// Overwrites the launch with a steep, strong velocity right after the tap, so this
			// ball clears the stands whatever the swing gave.
			high.GetComponent<Rigidbody>().velocity = new Vector3(0, 40, 28);
			Land(high);
			int far = GameStatesmanager.instance._HighestDistanceHomeRun;
			// The highest distance now belongs to the second ball, at least 500, and the
			// out-of-the-park popup shows.
			Assert.True(far >= 500);
			Assert.NotNull(GameObject.Find("HomeRunOutPopUp(Clone)"));
			Assert.Equal(2, GameStatesmanager.instance._HomeRunCount);
			Assert.Equal(2, GameStatesmanager.instance._LongestStrek);
			// Ball travelled adds each distance once: for example, 320 + 540 = 860.
			Assert.Equal(distance + far, GameStatesmanager.instance._BallTravelled);
		}

		[Fact]
		public void OutOfTheParkTheLightAndThe2XTargetPayTheirBonusesAndThreeInARowMoveThePitcher()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			// With the ball centre 0.1 above the stick's centre, the hit leaves the park and must
			// score 1100 to 1500.
			BallControlsHomeRunDerby ball = Swing(0f, 0.1f);
			Land(ball);
			Assert.InRange(Scoring._Score, 1100, 1500);
			Assert.NotNull(GameObject.Find("HomeRunOutPopUp(Clone)"));

			int score = Scoring._Score;
			ball = Swing(-0.1f, 0.1f);
			Land(ball);
			// A ball 0.1 left of and above the stick must add 2100 to 2500 points and switch off
			// the left light tower's renderer; achievement ids 1 and 12 have then been sent, in
			// that order.
			Assert.InRange(Scoring._Score - score, 2100, 2500);
			Assert.False(Find<Renderer>("LightTowerLeft").enabled);
			Assert.Equal(new[] { "1", "12" }, Platform.Achievements.ToArray());

			score = Scoring._Score;
			ball = Swing(-0.1f, -0.15f);
			Land(ball);
			// The test takes the gain to be twice the distance plus 250, so it recovers the
			// distance as (gain - 250) / 2; a gain of 850 gives 300.
			int distance = (Scoring._Score - score - 250) / 2;
			Assert.InRange(distance, 200, 500);
			Assert.True(Find<BreckingEffectHomeRunDerby>("2X").enabled);
			Assert.Equal("2X", Find<GUIText>("HomeRunPopUp(Clone)/Mul").text);
			// After the 2X hit the multiplier value reads 1. The third home run in a row gives a
			// streak of 3 and one extra ball, and the pitcher's good mood sets the throw time to
			// 1.75.
			Assert.Equal(1, GameManager._MulValue);
			Assert.Equal(3, GameStatesmanager.instance._LongestStrek);
			Assert.Equal(1, Scoring._ExtraBall);
			Assert.Equal(GameManagerHomeRunDerby.ExtraPitcherGoodSadFeel.GoodFeelling, GameManager._ExtraPitcherGoodSadFeel);
			Assert.Equal(1.75f, GameManager._BallThrowTime);
		}

		[Fact]
		public void AShortFlyIsAnOutOnTheGroundAndAFoulIsAnOutAtTheWall()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			// A ball 0.1 left of and 0.25 below the stick gives a short fly: one out, the hit
			// popup, no home run and 100 to 499 points.
			BallControlsHomeRunDerby ball = Swing(-0.1f, -0.25f);
			Land(ball);
			Assert.Equal(1, Scoring._Outs);
			Assert.NotNull(GameObject.Find("HitPopUp(Clone)"));
			Assert.Equal(0, GameStatesmanager.instance._HomeRunCount);
			Assert.InRange(Scoring._Score, 100, 499);

			// A ball 0.45 right of the stick's centre goes foul; the second out is counted once
			// the ball is destroyed.
			ball = Swing(0.45f, 0.1f);
			Until(() => ball == null);
			Assert.Equal(2, Scoring._Outs);
			Assert.Equal(GameManagerHomeRunDerby.ShotHit.fall, GameManager._ShotHit);
			Assert.NotNull(GameObject.Find("FoulPopUp(Clone)"));

			// A weak hit that meets the ground at once is one out, and the ball goes back.
			ball = Swing(0.06f, -0.15f);
			// The launch is replaced by a downward velocity so the ball meets the ground at once.
			// This must be the third out, and within 3 s the ball is gone and a new one is
			// pitched.
			ball.GetComponent<Rigidbody>().velocity = new Vector3(0, -10, 5);
			Land(ball);
			Assert.Equal(3, Scoring._Outs);
			Until(() => ball == null, 3f);
			NextBall();
		}
	
		[Fact]
		public void TheArcadeClockRunsWithTheTimeHomeRunsAddAndAtZeroAScoreNearTheBestIsOfferedExtraTimeUntilItsCountdownEnds()
		{
			GameLevelManagerHomeRunDerby level = StartRound(GameManagerHomeRunDerby.GameMode.Arcade).GetComponent<GameLevelManagerHomeRunDerby>();
			// Set after StartRound but before the clock runs out, so the extra-time offer shows a
			// best of 800.
			PlayerPrefs.SetInt("TotalScoreMax", 800);
			Host.Run(1f);
			// The clock counts down from 90, with elapsed time rounded up: after 2.3 s it shows 90
			// - 3 = 87, or 1:27.
			Assert.Equal(90 - (int)Math.Ceiling(TimeManagement.instance._TotalTime), Clock(level));
			BallControlsHomeRunDerby ball = Swing(0.06f, -0.15f);
			Land(ball);
			Host.Run(0.2f);
			Assert.Equal(2, GameManager._ExtraHomeRunTime);
			// The home run added 2 seconds, so the same formula now counts down from 92.
			Assert.Equal(92 - (int)Math.Ceiling(TimeManagement.instance._TotalTime), Clock(level));
			Assert.Equal(Scoring._Score.ToString(), level._TotalScore.text);
			Assert.Equal("1", level._HomeRunText.text);
			Assert.Equal("0", level._OutText.text);
			AddExtratime revive = Loaded<AddExtratime>("AddExtratime");
			// The offer appears only once the elapsed time reaches the 92 s limit, and by then the
			// pitch type has changed to EffectBall.
			Assert.True(TimeManagement.instance._TotalTime >= 92f);
			Assert.Equal(BallGenerationHomeRunDerby.BallType.EffectBall, BallGenerationHomeRunDerby.instance._BallTypeWithTime);
			Assert.Equal(Scoring._Score, GameManager._TotalScore);
			Assert.Equal(Scoring._Score.ToString(), revive._CurrentScore.text);
			Assert.Equal("800", revive._BestScore.text);
			// Ten seconds without a revive end on the results, whose Exit loads the scene again.
			Host.Run(9.5f);
			Assert.NotNull(Find<AddExtratime>("AddExtratime"));
			// Within 2 more seconds the offer gives way to the Arcade results.
			Loaded<GameOverManagerHomeRunDerby>("GameOverHomeRunDerby", 2f);
			Build.Tap("Exit");
			Host.Run(1f);
			// Exit lands on scene 1 with the main menu settled, the same place Boot reaches.
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, Find<GUIItemsManager>("MainPageHomeRunDerbySecondary").meState);
		}

		[Fact]
		public void ClassicEndsAtItsOutsLimitWithTheClassicResultsAndEscapeLeavesForTheFirstScene()
		{
			GameLevelManagerHomeRunDerby level = StartRound(GameManagerHomeRunDerby.GameMode.Classic).GetComponent<GameLevelManagerHomeRunDerby>();
			// The last-chance text stays hidden in a round without a revive.
			Assert.False(level._LastChanceText.activeSelf);
			// Six misses, then a check that the out text reads 6, before the seventh miss ends the
			// round.
			for (int i = 1; i < 7; i++) MissNextPitch();
			Host.Run(0.2f);
			Assert.Equal("6", level._OutText.text);
			MissNextPitch();
			// The seventh out brings the Classic results within 5 s. The score sent is 2_0: its
			// first part differs from Arcade's 1, and its second is the round's score, 0 after all
			// misses.
			GameOverManagerHomeRunDerby results = Loaded<GameOverManagerHomeRunDerby>("GameoverClassicmode", 5f);
			Assert.Equal("2_0", Platform.Scores.Last());
			Assert.Equal(7, Scoring._Outs);
			// Escape held for one step on the Classic results loads scene 0.
			Host.SetKey(KeyCode.Escape, true);
			Host.Step(1f / 30f);
			Assert.Equal(0, Application.loadedLevel);
		}

		[Fact]
		public void PauseHoldsTheBallAndTheClockResumeCountsDownAndPlaysOnAndQuitGoesToTheMenu()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallControlsHomeRunDerby ball = NextBall();
			// 0.1 s after the ball appears, it is in flight when Pause is tapped.
			Host.Run(0.1f);
			Build.Tap("Pause");
			Rigidbody body = ball.GetComponent<Rigidbody>();
			Assert.Equal(GameManagerHomeRunDerby.GameState.Pause, GameManager._gameState);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(body.isKinematic);
			Host.Step(1f / 30f);
			// Pause sets the time scale to 0 and makes the ball's body kinematic; one step later
			// the level screen is gone.
			Assert.Null(Find<GamePlayGUIItemsManagerHomeRunDerby>(DerbyScenes.ArcadeLevel));
			Vector3 at = ball.transform.position;
			float clock = TimeManagement.instance._TotalTime;
			Host.Run(1f);
			// A full second run while paused moves neither the ball nor the round clock.
			Assert.Equal(at, ball.transform.position);
			Assert.Equal(clock, TimeManagement.instance._TotalTime);

			// Resume counts down 3, 2, 1, whose end loads the level screen again.
			Build.Tap("Resume");
			Assert.NotNull(Find<CountDownHomeRunDerby>("CountDown3"));
			Assert.Equal(at, ball.transform.position);
			// One second after Resume, the play state, time scale 1 and physics are back, and the
			// ball has gone more than 5 units further towards the batter.
			Host.Run(1f);
			Assert.Equal(GameManagerHomeRunDerby.GameState.Play, GameManager._gameState);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(body.isKinematic);
			Assert.True(ball.transform.position.z < at.z - 5f);

			// The app losing focus pauses the game in the same way as the Pause button.
			Host.ApplicationPause(true);
			Assert.Equal(GameManagerHomeRunDerby.GameState.Pause, GameManager._gameState);
			Assert.Equal(0f, Time.timeScale);
			Host.Step(1f / 30f);
			Build.Tap("Quit");
			Host.Run(1f);
			Assert.Equal(1, Application.loadedLevel);
			// Quit returns to scene 1 with the time scale back at 1 and the game state None, so
			// the paused time scale does not carry into the menu.
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(GameManagerHomeRunDerby.GameState.None, GameManager._gameState);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, Find<GUIItemsManager>("MainPageHomeRunDerbySecondary").meState);
		}

		[Fact]
		public void ExtraTimeForCoinsGivesTheClockBackAndTheRoundPlaysOn()
		{
			Saved(300, 0);
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			PlayerPrefs.SetInt("TotalScoreMax", 800);
			Land(Swing(0.06f, -0.15f));
			Loaded<AddExtratime>("AddExtratime");
			// 1.1 s into the offer's countdown, its text reads 9.
			Host.Run(1.1f);
			Assert.Equal("9", Find<AddExtratime>("AddExtratime")._Countdowntext.text);
			Build.Tap("usecoins");
			Assert.Equal(100, LevelProgressionManager.instance._TotalCoin);
			// Using coins sets the elapsed round time back to 59 and marks the round as revived.
			Assert.Equal(59f, TimeManagement.instance._TotalTime);
			Assert.True(GameStatesmanager.instance._isRevive);

			// The countdown 3, 2, 1 ends by loading the level screen again.
			Host.Run(1f);
			// After the countdown, the clock shows 29 to 31 seconds and pitching resumes.
			Assert.InRange(Clock(Find<GameLevelManagerHomeRunDerby>(DerbyScenes.ArcadeLevel)), 29, 31);
			NextBall();
			Assert.Equal(GameManagerHomeRunDerby.GameState.Play, GameManager._gameState);
		}

		[Fact]
		public void AClassicChanceForAWatchedVideoSetsTheOutsBackAndShowsTheLastChanceAndTryAgainStartsAFreshRound()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Classic);
			// Classic keeps its best under its own key.
			PlayerPrefs.SetInt("TotalScoreMaxClassic", 800);
			Land(Swing(0.06f, -0.15f));
			// The home run puts a score on the board, and seven misses then reach the outs limit
			// and the offer of another chance.
			for (int i = 0; i < 7; i++) MissNextPitch();
			Loaded<AddExtrachance>("Addanotherchance", 5f);
			// The next video is marked as watched before the tap, so the chance is granted: the
			// outs go back to 6 and the offer closes.
			Platform.MakeNextVideoWatched();
			Build.Tap("watchvideosbutton");
			Host.Run(1.1f);
			Assert.Equal(6, Scoring._Outs);
			Assert.Null(Find<AddExtrachance>("Addanotherchance"));

			Host.Run(1f);
			GameLevelManagerHomeRunDerby level = Find<GameLevelManagerHomeRunDerby>(DerbyScenes.ClassicLevel);
			// The last-chance text replaces the total-outs display, and one more miss then ends
			// the round for good.
			Assert.True(level._LastChanceText.activeSelf);
			Assert.False(level._TotalOut.activeSelf);
			MissNextPitch();
			Loaded<GameOverManagerHomeRunDerby>("GameoverClassicmode", 5f);

			// Try again counts down to a fresh round.
			Build.Tap("Tryagainclassicmode");
			// Try again counts down to a fresh Classic screen with outs and score both 0 and no
			// last-chance text.
			level = Loaded<GamePlayGUIItemsManagerHomeRunDerby>(DerbyScenes.ClassicLevel, 5f).GetComponent<GameLevelManagerHomeRunDerby>();
			Assert.Equal(new[] { 0, 0 }, new[] { Scoring._Outs, Scoring._Score });
			Assert.Equal("0", level._OutText.text);
			Assert.False(level._LastChanceText.activeSelf);
			NextBall();
		}

		[Fact]
		public void TheResultsShowTheRoundSaveTheBestsCreditCoinsAndSendTheScoreAndPlayAgainClearsTheRound()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			// Shortened to 30 s so the results come after a single home run.
			ShortRound();
			Land(Swing(0.06f, -0.15f));
			GameOverManagerHomeRunDerby results = Loaded<GameOverManagerHomeRunDerby>("GameOverHomeRunDerby");
			GameStatesmanager states = GameStatesmanager.instance;
			int score = Scoring._Score, distance = states._HighestDistanceHomeRun;
			// The coins the round pays: for a 300 home run, 3 + 2 + 5 + 15 = 25. The wallet then
			// holds the 50 first-start coins plus 25, which is 75, and the tickets are 100 + 25 /
			// 25 = 101.
			int coins = distance / 100 + 2 + 5 + distance / 20;
			Assert.Equal(score.ToString(), Text(results, "TotalScore").text);
			Assert.Equal(distance.ToString(), Text(results, "LongestHr").text);
			Assert.Equal("1", Text(results, "HomeRunTotal").text);
			// The bests are saved under their PlayerPrefs keys, each equal to this round's value.
			Assert.Equal(score, PlayerPrefs.GetInt("TotalScoreMax"));
			Assert.Equal(distance, PlayerPrefs.GetInt("LongestHrMax"));
			Assert.Equal(1, PlayerPrefs.GetInt("HomeRunTotalMax"));
			Assert.Equal(50 + coins, LevelProgressionManager.instance._TotalCoin);
			Assert.Equal(100 + coins / 25, LevelProgressionManager.instance._TotalTickets);
			Assert.Equal((50 + coins).ToString(), Text(results, "TotalCoins").text);
			// Exactly one score is sent: 1_ followed by the round's score.
			Assert.Equal("1_" + score, Platform.Scores.Single());
			Build.Tap("Achievement");
			Build.Tap("LeaderBoard");
			// Achievement and LeaderBoard each send one request, in the order tapped.
			Assert.Equal(new[] { "Show_Achievement", "Show_Score" }, Platform.Requests.Skip(Platform.Requests.Count - 2).ToArray());

			Build.Tap("PlayAgain");
			// PlayAgain clears the score, home runs and elapsed time at once; within 0.5 s the
			// results are gone and the last request sent is a full-screen ad.
			Assert.Equal(0, Scoring._Score);
			Assert.Equal(0, states._HomeRunCount);
			Assert.Equal(0f, TimeManagement.instance._TotalTime);
			Assert.NotNull(GameObject.Find("Multipler"));
			Host.Run(0.5f);
			Assert.Null(Find<GameOverManagerHomeRunDerby>("GameOverHomeRunDerby"));
			Assert.Equal("Show_FullScreen_Ads", Platform.Requests.Last());
		}

		[Fact]
		public void CareerMilestonesSendTheirAchievementsAndTheRoundsScoreRaisesTheLevel()
		{
			Saved(0, 0);
			// Seeds career home runs at 4 and the level-progression total at 4900 before the scene
			// loads.
			PlayerPrefs.SetInt("CarrerHomerun", 4);
			PlayerPrefs.SetInt("TotalScoreForLevelProgression", 4900);
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			ShortRound();
			Land(Swing(-0.1f, 0.1f));
			// The light-tower hit sends achievement ids 12 and then 2, and stores one career light
			// hit.
			Assert.Equal(new[] { "12", "2" }, Platform.Achievements.ToArray());
			Assert.Equal(1, PlayerPrefs.GetInt("CarreerLighthit"));
			Loaded<GameOverManagerHomeRunDerby>("GameOverHomeRunDerby");
			// The round's score is added to the saved total. For example, 4900 + 1300 = 6200 sets
			// the level to 1, with 6200 - 5000 = 1200 carried toward the next.
			int total = 4900 + Scoring._Score;
			Assert.Equal(total, PlayerPrefs.GetInt("TotalScoreForLevelProgression"));
			Assert.Equal(1, LevelProgressionManager.instance._Levelvalue);
			Assert.Equal(total - 5000, LevelProgressionManager.instance._LevelMinValue);
		}

		/// <summary>
		/// Two home runs in a row light the two extra-ball indicators one by one, with no extra ball
		/// yet; the results pay 25 coins for each golden home run, and PlayAgain starts without the
		/// streak the round ended on.
		/// </summary>
		[Fact]
		public void TwoHomeRunsLightBothExtraBallIndicatorsAndTheResultsPayForGoldenHomeRuns()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			Land(Swing(0.06f, -0.15f));
			Land(Swing(0.06f, -0.15f));
			// Each of the two home runs turns one indicator's material Green, but no extra ball is
			// granted until a third.
			Assert.Equal(new[] { "Green", "Green" }, Scoring._ExtraEffectGameObject.Select(g => g.GetComponent<Renderer>().material.name));
			Assert.Equal(0, Scoring._ExtraBall);
			ShortRound();
			// The golden home runs are set by hand after the hits, so the results pay 2 * 25 = 50
			// for them.
			GameStatesmanager.instance._SpecialHomeRunCount = 2;
			GameOverManagerHomeRunDerby results = Loaded<GameOverManagerHomeRunDerby>("GameOverHomeRunDerby");
			Assert.Equal("50", Text(results, "CoisForSpecialHomeRunTotal").text);
			// The wallet holds the 50 first-start coins, the first four coin amounts of the
			// results and the 50 for golden home runs.
			Assert.Equal(50 + results._TotalCoinsAtLevel.Take(4).Sum() + 50, LevelProgressionManager.instance._TotalCoin);
			Build.Tap("PlayAgain");
			// The temporary streak from the two home runs does not survive PlayAgain.
			Assert.Equal(0, GameStatesmanager.instance._LongestStrekTemp);
		}

		[Fact]
		public void HealthRunningOutEndsTheGameWhateverTheLastReduction()
		{
			Boot();
			bool over = false;
			EventManagerHomeRunDerby.instance.GameOver += () => over = true;
			// Two cuts, 0.5 and then 0.6, which together come to 1.1: only the second must fire
			// GameOver.
			LevelManagementHomeRunDerby.instance.HealthBarIncreseDecrese(0.5f, false);
			Assert.False(over);
			LevelManagementHomeRunDerby.instance.HealthBarIncreseDecrese(0.6f, false);
			Assert.True(over);
		}

		[Fact]
		public void TheStickStaysWhereTheSceneSetsItUntilTheTiltChanges()
		{
			Boot();
			// Right after Boot, with no tilt set, the stick is at (0, 1, 0).
			Assert.Equal(new Vector3(0, 1, 0), Stick.transform.position);
		}

		[Fact]
		public void AVideoCameraActiveAtTheStartTakesItsPlaceBesideTheSecondaryCamera()
		{
			Boot();
			SmoothFollowerHomeRunDerby other = Build.Obj<SmoothFollowerHomeRunDerby>("Follower");
			other._Target = Build.Obj("Target").transform;
			GameObject camera = Build.Obj("VideoCamera");
			// The camera is set up while inactive. Activating it afterwards is what must give it
			// the follower's target and place it 20 units along -x from the secondary camera.
			camera.SetActive(false);
			SmoothFollowerHomeRunDerby video = camera.AddComponent<SmoothFollowerHomeRunDerby>();
			video._VideoCamera = true;
			video._SmoothFollower = other;
			video._SecondryCamera = GameManager._SecondryCameraInGame;
			camera.SetActive(true);
			Assert.Equal(other._Target, video._Target);
			Assert.Equal(GameManager._SecondryCameraInGame.position - new Vector3(20, 0, 0), camera.transform.position);
		}

		[Fact]
		public void AReleaseEndsAFlickThatTouchedNoBird()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			FlickControllerHomeRunDerby flick = Build.Obj<FlickControllerHomeRunDerby>("FlickController");
			// The press makes the flick ACTIVE, and a release at the same point, touching no bird,
			// returns it to IDLE.
			flick._swipeDistance = 100;
			Vector3 centre = new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0);
			Host.SetMouse(centre, true);
			Host.Step(1f / 30f);
			Assert.Equal(FlickControllerHomeRunDerby._flickStates.ACTIVE, flick._mCurrentState);
			Host.SetMouse(centre, false);
			Host.Step(1f / 30f);
			Assert.Equal(FlickControllerHomeRunDerby._flickStates.IDLE, flick._mCurrentState);
		}

		[Fact]
		public void ASwipeFromTheGroundEndsOnAReleaseOverNothingAndLaunchesTheBallItCrossesThroughTheLayerMask()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallControlsHomeRunDerby ball = NextBall();
			// The ball is frozen and tagged Ball so the swipe can find it where it stands.
			ball.GetComponent<Rigidbody>().isKinematic = true;
			ball.tag = "Ball";
			GameObject.Find("BackWall").SetActive(false);
			Stick.transform.position = new Vector3(1.5f, 1, 0);
			SwipeControlsHomeRunDerby swipe = Build.Obj<SwipeControlsHomeRunDerby>("SwipeControls");
			swipe._Camera = Camera.main;
			swipe._TrailObject = Build.Obj("Trail").transform;
			swipe._PlayerCreated = ball.transform;
			// -1 sets every bit of the layer mask, so all layers are included.
			swipe._layer = -1;
			swipe._BallMinPosition = -10;
			swipe._BallMaxPosition = 30;
			// Screen points of a spot on the ground at z 9 and of one 50 units up at z 5.
			Vector3 ground = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 9)), sky = Camera.main.WorldToScreenPoint(new Vector3(0, 50, 5));
			swipe.mbReadForThrow = true;
			Host.SetMouse(ground, true);
			Host.Step(1f / 30f);
			Host.SetMouse(sky, false);
			Host.Step(1f / 30f);
			// Pressing on the ground and releasing over nothing ends the swipe and leaves the ball
			// unhit.
			Assert.False(swipe.mbReadForThrow);
			Assert.NotEqual(BallControlsHomeRunDerby.BallState.Hit, ball._BallState);

			swipe.mbReadForThrow = true;
			Host.SetMouse(ground, true);
			Host.Step(1f / 30f);
			// The second swipe is dragged over the ball's screen point while still held; crossing
			// it launches the ball forward.
			Host.SetMouse(Camera.main.WorldToScreenPoint(ball.transform.position), true);
			Host.Step(1f / 30f);
			Assert.Equal(BallControlsHomeRunDerby.BallState.Hit, ball._BallState);
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 0);
		}
	}
}
