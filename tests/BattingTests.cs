using System;
using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The batting jobs of Arcade and Classic (issue 8). A round starts the way the countdown's end
	/// starts it (CountDownHomeRunDerby loads the mode's level screen on its manager, the secondary
	/// one), since the countdown screens are built by the menus' part of the scene.
	/// </summary>
	public class BattingTests : Game
	{
		static GameManagerHomeRunDerby GameManager { get { return GameManagerHomeRunDerby.instance; } }

		static ScoringHomeRunDerby Scoring { get { return ScoringHomeRunDerby.instance; } }

		static StickControlsHomeRunDerby Stick { get { return Find<StickControlsHomeRunDerby>("StickImage1"); } }

		/// <summary>Boots to the menu, then starts a round of the mode as the countdown's end does, and waits until the HUD has settled.</summary>
		static GamePlayGUIItemsManagerHomeRunDerby StartRound(GameManagerHomeRunDerby.GameMode mode)
		{
			Boot();
			GameManager._GameMode = mode;
			DerbyScenes.MainManager.closeScreenManager();
			string level = mode == GameManagerHomeRunDerby.GameMode.Classic ? DerbyScenes.ClassicLevel : DerbyScenes.ArcadeLevel;
			DerbyScenes.SecondManager.LoadScreen(level);
			Host.Run(1f);
			GamePlayGUIItemsManagerHomeRunDerby hud = Find<GamePlayGUIItemsManagerHomeRunDerby>(level);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, hud.meState);
			return hud;
		}

		/// <summary>Steps until a condition holds, failing after a time.</summary>
		static void Until(Func<bool> condition, float seconds = 10f)
		{
			for (float t = 0; !condition(); t += 1f / 30f)
			{
				Assert.True(t < seconds, "timed out");
				Host.Step(1f / 30f);
			}
		}

		/// <summary>Waits for the next pitched ball.</summary>
		static BallControlsHomeRunDerby NextBall()
		{
			BallControlsHomeRunDerby old = BallControlsHomeRunDerby.instance;
			Until(() => BallGenerationHomeRunDerby.instance.CreatedBall != null && BallGenerationHomeRunDerby.instance.CreatedBall.GetComponent<BallControlsHomeRunDerby>() != old);
			return BallGenerationHomeRunDerby.instance.CreatedBall.GetComponent<BallControlsHomeRunDerby>();
		}

		/// <summary>Taps the middle of the screen, away from the HUD's buttons.</summary>
		static void TapScreen()
		{
			Host.Tap(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		}

		[Fact]
		public void PitchFromReadyForPitchMakesALevelBallAtTheCreationPointThatComesAtTheBatterWithTheSpeedPopup()
		{
			StartRound(GameManagerHomeRunDerby.GameMode.Arcade);
			BallGenerationHomeRunDerby generation = BallGenerationHomeRunDerby.instance;
			BallControlsHomeRunDerby ball = NextBall();
			Assert.Contains(ball.name.Replace("(Clone)", ""), Scoring._LevelManager[0]._Ball.Take(10).Select(b => b.name));
			Assert.True(Vector3.Distance(ball.transform.position, generation._BallCreationPoint.position) < 1.5f);
			Assert.Equal(GameManagerHomeRunDerby.ShotHit.Coming, GameManager._ShotHit);
			float z = ball.transform.position.z;
			Host.Run(0.3f);
			Assert.True(ball.GetComponent<Rigidbody>().velocity.z < -20f);
			Assert.True(ball.transform.position.z < z - 5f);
			PopUpManagerHomeRunDerby popup = Find<PopUpManagerHomeRunDerby>("SpeedPopUp(Clone)");
			Assert.Matches("^(Fast|Curve|Fast Curve|Sinker) Ball \\d\\d MPH$", popup._PopUpText[0].text);
		}
	}
}
