using System;
using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The derby tournament jobs, as a user plays them: the main menu's Derby, LevelSelect,
	/// the bracket's round buttons, the countdown and the Derby level screen, whose round ends at
	/// its outs limit (shortened to one) and brings the bracket back.
	/// </summary>
	public class DerbyTests : Game
	{
		/// <summary>
		/// Boots a returning player (the tutorial seen) with rounds that end at the first out, taps
		/// the main menu's Derby and the level's Play on LevelSelect, and waits for the settled bracket.
		/// A draw above 0 is the one score the levels' computers draw.
		/// </summary>
		static HandleAIAndPlayer Enter(string play, int draw = 0)
		{
			PlayerPrefs.SetInt("Tutorialset", 1);
			Boot();
			GameStatesmanager.instance._GameoverCount = 1;
			if (draw > 0)
				foreach (DerbyModeLevel level in DerbyLevelMode.instance._DerbyModeLevel)
					level._MinHomerunvalueAtStartLevel = level._MaxHomerunValueAtStartLevel = draw;
			Tap("MainPageHomeRunDerbySecondary", "Derby");
			Host.Run(1f);
			return Pick(play);
		}

		/// <summary>Taps a level's Play on the shown LevelSelect and waits for the settled bracket.</summary>
		static HandleAIAndPlayer Pick(string play)
		{
			Build.Tap(play);
			Until(() => Bracket() != null);
			Host.Step(1f / 30f);
			return Bracket();
		}

		/// <summary>The settled bracket screen, if one shows.</summary>
		static HandleAIAndPlayer Bracket()
		{
			return DerbyScenes.BracketScreens.Select(n => Find<HandleAIAndPlayer>(n)).FirstOrDefault(h => h != null && h.meState == eGUI_ITEMS_MANAGER_STATE.Settled);
		}

		/// <summary>
		/// Starts a round by its button as soon as it shows; the countdown leads to the Derby level
		/// screen, where the round's home runs stand in _HomeRunCount and a swing and miss makes the
		/// round's last out. Returns the bracket page that comes back, once settled and sorted.
		/// </summary>
		static HandleAIAndPlayer Play(string button, int homeRuns)
		{
			Build.Tap(button);
			Until(() => Find<GUIItemsManager>(DerbyScenes.DerbyLevel) != null && Find<GUIItemsManager>(DerbyScenes.DerbyLevel).meState == eGUI_ITEMS_MANAGER_STATE.Settled);
			GameStatesmanager.instance._HomeRunCount = homeRuns;
			return Out();
		}

		/// <summary>Swings and misses at the next pitch (the round's last out) and returns the settled bracket that follows.</summary>
		static HandleAIAndPlayer Out()
		{
			Transform old = BallGenerationHomeRunDerby.instance.CreatedBall;
			Until(() => BallGenerationHomeRunDerby.instance.CreatedBall != old && GameManagerHomeRunDerby.instance._HitBall == GameManagerHomeRunDerby.HitBall.CanHit);
			Host.Tap(new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0));
			Until(() => Bracket() != null);
			Host.Run(0.1f);
			return Bracket();
		}

		/// <summary>The names the board's rows show in a pool's best places, ties keeping their order.</summary>
		static string[] Best(GUIText[] names, GUIText[] scores, int from, int size, int take)
		{
			return Enumerable.Range(from, size).OrderByDescending(i => int.Parse(scores[i].text)).Take(take).Select(i => names[i].text).ToArray();
		}

		/// <summary>Round one's names, top down, as its rows rest once sorted; the scores fall within each pool.</summary>
		static string[] Board(HandleAIAndPlayer h)
		{
			Host.Run(1f);
			PlayerDetails[] rows = h._PlayerDetails.OrderByDescending(p => p._PlayerObject.transform.position.y).ToArray();
			int[] scores = rows.Select(p => int.Parse(p._GUITextObject.text)).ToArray();
			Assert.Equal(scores.Take(5).OrderByDescending(x => x), scores.Take(5));
			Assert.Equal(scores.Skip(5).OrderByDescending(x => x), scores.Skip(5));
			return rows.Select(p => p._PlayerNameText.text).ToArray();
		}

		/// <summary>
		/// Plays round one to a tie on the cut: the computers draw 10 but Player1 7 and Player2 1, and
		/// the player hits 7, so the row order puts Player1 third and him fourth. He is offered the
		/// tie-break, not knocked out, and not shown 2ndRound; TieBreak then counts down to the
		/// tie-break's first pitch.
		/// </summary>
		static void TieBreakOnTheCut()
		{
			Enter("PlayEasy", 10);
			DerbyLevelMode.instance._player[0]._PlayerScore = 7;
			DerbyLevelMode.instance._player[1]._PlayerScore = 1;
			HandleAIAndPlayer h = Play("FirstRound", 7);
			Assert.Equal(new[] { "Player4", "Player5", "Player1", "Player", "Player2" }, Board(h).Take(5));
			Assert.Equal("Tie", h._PlayerDetails[2]._TieBreakerText.text);
			Assert.Equal("Tie", h._PlayerDetails[0]._TieBreakerText.text);
			Assert.Null(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.False(GameStatesmanager.instance._isDerbyGameover);
			Assert.False(h._SecondRound.activeSelf);
			Build.Tap("TieBreak");
			Until(() => BallGenerationHomeRunDerby.instance.CreatedBall != null && BallGenerationHomeRunDerby.instance.CreatedBall.position.z < 4f);
		}

		[Fact]
		public void BracketRunsTheRoundsFromTheFirstToTheFinalWithThreeThenTwoThenOneOfEachPool()
		{
			HandleAIAndPlayer h = Enter("PlayEasy");
			Assert.Equal(90, LevelProgressionManager.instance._TotalTickets);
			Assert.Equal("First Round", h._RoundText.text);
			Assert.Equal(DerbyScenes.BracketNames, h._PlayerDetails.Select(p => p._PlayerNameText.text).ToArray());
			Assert.All(DerbyLevelMode.instance._player.Take(10), p => Assert.InRange(p._PlayerScore, 1, 3));
			// Five drawn from three scores tie, but no row shows "Tie" before the round is played.
			Assert.DoesNotContain(h._PlayerDetails, p => p._TieBreakerText.text == "Tie");
			Build.Tap("Achievement");
			Build.Tap("LeaderBoard");
			Assert.Equal(new[] { "Show_Achievement", "Show_Score" }, Platform.Requests.Skip(Platform.Requests.Count - 2));

			h = Play("FirstRound", 9);
			GUIText[] names = h._PlayerDetails.Select(p => p._PlayerNameText).ToArray(), scores = h._PlayerDetails.Select(p => p._GUITextObject).ToArray();
			Assert.Equal("9", scores[2].text);
			Assert.Equal(Best(names, scores, 0, 5, 3).Concat(Best(names, scores, 5, 5, 3)), h._PlayerDetailsSecondRound.Select(p => p._PlayerNameText.text));
			Assert.Equal("QUARTER FINAL", h._RoundText.text);

			h = Play("2ndRound", 9);
			names = h._PlayerDetailsSecondRound.Select(p => p._PlayerNameText).ToArray();
			scores = h._PlayerDetailsSecondRound.Select(p => p._GUITextObject).ToArray();
			Assert.Equal(Best(names, scores, 0, 3, 2).Concat(Best(names, scores, 3, 3, 2)), h._PlayerDetailsThirdRound.Select(p => p._PlayerNameText.text));
			// Round two's page is a fresh screen: SecondModeInit (PlayerGameState.InGameState, the
			// "new game" state) fills its boards, so the player's name is on them.
			Assert.Equal("Player", h._PlayerDetails[0]._PlayerNameText.text);
			Assert.Contains("Player", h._PlayerDetailsThirdRound.Select(p => p._PlayerNameText.text));
			Assert.Equal("Semi Final", h._RoundText.text);

			h = Play("ThirdRound", 9);
			names = h._PlayerDetailsThirdRound.Select(p => p._PlayerNameText).ToArray();
			scores = h._PlayerDetailsThirdRound.Select(p => p._GUITextObject).ToArray();
			Assert.Equal(Best(names, scores, 0, 2, 1).Concat(Best(names, scores, 2, 2, 1)), h._PlayerDetailsFourthRound.Select(p => p._PlayerNameText.text));
			Assert.Equal("Player", h._PlayerDetailsFourthRound[0]._PlayerNameText.text);
			Assert.Equal("Final", h._RoundText.text);
			Assert.True(h._FourthRound.activeSelf);

			Build.Tap("Exit");
			Assert.True(DerbyScenes.SecondManager.InputDisabled);
		}

		[Fact]
		public void KnockedOutPlayerGetsTheFailedPopupAndTheFinalsWinnerTheLevelsPrizeOnce()
		{
			Enter("PlayMedium");
			HandleAIAndPlayer h = Play("FirstRound", 0);
			PopUpManagerHomeRunDerby failed = Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)");
			Assert.Equal("Player", Board(h)[4]);
			Assert.Equal("1", failed._PopUpText[0].text);
			Assert.False(h._SecondRound.activeSelf);
			Until(() => Find<GUIItemsManager>("GameOverHomeRunDerbySecondMode") != null && Find<GUIItemsManager>("GameOverHomeRunDerbySecondMode").meState == eGUI_ITEMS_MANAGER_STATE.Settled);
			Assert.Equal(75, LevelProgressionManager.instance._TotalTickets);
			Assert.Equal(0, PlayerPrefs.GetInt("MediumLevelCount"));

			// The contest ended on a running streak of two, which the next one does not carry on.
			GameStatesmanager.instance._LongestStrekTemp = 2;
			DerbyLevelMode old = DerbyLevelMode.instance;
			Build.Tap("TryAgain");
			Host.Run(1f);
			Assert.Equal(0, GameStatesmanager.instance._LongestStrekTemp);
			Assert.NotSame(old, DerbyLevelMode.instance);
			Assert.Equal(DerbyLevelMode.Round.First, DerbyLevelMode.instance._Round);

			PlayerPrefs.SetInt("HardLevelCount", 4);
			Pick("PlayHard");
			foreach (string round in new[] { "FirstRound", "2ndRound", "ThirdRound" }) Play(round, 99);
			h = Play("FourthRound", 99);
			Assert.NotNull(Find<PopUpManagerHomeRunDerby>("LevelComplitedPopUp(Clone)"));
			Assert.Equal("Player", h._WonPlayer.text);
			Assert.Equal(120, DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound);
			Assert.Equal(5, PlayerPrefs.GetInt("HardLevelCount"));
			Assert.Contains("28", Platform.Achievements);
			Host.Run(2f);
			Assert.Equal(25 + 120, LevelProgressionManager.instance._TotalTickets);
			Assert.Equal(0, DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound);
		}

		[Fact]
		public void LosingTheFinalPaysTheRunnerUpPrizeOfTheLevel()
		{
			Enter("PlayEasy");
			foreach (string round in new[] { "FirstRound", "2ndRound", "ThirdRound" }) Play(round, 99);
			HandleAIAndPlayer h = Play("FourthRound", 0);
			Assert.NotNull(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.Equal(h._PlayerDetailsFourthRound[1]._PlayerNameText.text, h._WonPlayer.text);
			Assert.Equal(10, DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound);
			Host.Run(2f);
			Assert.Equal(90 + 10, LevelProgressionManager.instance._TotalTickets);
		}

		[Fact]
		public void APlayerTiedOnTheCutPlaysTheTieBreakAndAHomeRunInItPutsHimThroughAboveTheTiedComputer()
		{
			TieBreakOnTheCut();
			// A home run on the tie-break's first pitch counts toward the tie, and the next pitch follows.
			BallControlsHomeRunDerby ball = BallGenerationHomeRunDerby.instance.CreatedBall.GetComponent<BallControlsHomeRunDerby>();
			Transform stick = GameObject.Find("StickImage1").transform;
			Vector3 next = ball.transform.position + ball.GetComponent<Rigidbody>().velocity / 30f;
			stick.position = new Vector3(next.x - 0.06f, next.y + 0.15f, stick.position.z);
			Host.Step(1f / 30f);
			stick.position = new Vector3(ball.hit1.point.x - 0.06f, ball.hit1.point.y + 0.15f, stick.position.z);
			Host.Tap(new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0));
			Until(() => GameStatesmanager.instance._TotalTieCount == 1);
			HandleAIAndPlayer h = Out();
			Assert.Equal(GameManagerHomeRunDerby.GameMode.TieBreak, GameManagerHomeRunDerby.instance._GameMode);
			Assert.Equal("AIAndPlayerData1", h.name);
			Assert.Equal("8", h._PlayerDetails[3]._GUITextObject.text);
			Assert.Equal(new[] { "Player4", "Player5", "Player", "Player1", "Player2" }, Board(h).Take(5));
			Assert.Equal(new[] { "Player4", "Player5", "Player" }, h._PlayerDetailsSecondRound.Take(3).Select(p => p._PlayerNameText.text));
			Assert.True(h._SecondRound.activeSelf);
			Assert.Null(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.Equal("QUARTER FINAL", h._RoundText.text);
		}

		[Fact]
		public void APlayerTiedInsideTheThreeThatGoThroughMaySkipTheTieBreakAndPlayRoundTwo()
		{
			Enter("PlayEasy", 10);
			HandleAIAndPlayer h = Play("FirstRound", 10);
			Assert.Equal("Player", Board(h)[2]);
			Assert.True(h._TieBreak.activeSelf);
			Assert.True(h._SecondRound.activeSelf);
			Assert.Contains("Player", h._PlayerDetailsSecondRound.Select(p => p._PlayerNameText.text));
			h = Play("2ndRound", 99);
			Assert.Contains("Player", h._PlayerDetailsThirdRound.Select(p => p._PlayerNameText.text));
		}

		[Fact]
		public void WithoutAHomeRunInTheTieBreakTheRowOrderSettlesTheTieAndKnocksThePlayerOutWithNoSecondOffer()
		{
			TieBreakOnTheCut();
			HandleAIAndPlayer h = Out();
			Assert.Equal(new[] { "Player4", "Player5", "Player1", "Player", "Player2" }, Board(h).Take(5));
			Assert.NotNull(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.False(h._TieBreak.activeSelf);
			Assert.False(h._SecondRound.activeSelf);
		}

		[Fact]
		public void TheBoardFollowsThePlayersNameAndItsRowsTheirOwnNamesWhenLeftAtOnce()
		{
			PlayerPrefs.SetInt("FirstLoad", 1);
			PlayerPrefs.SetString("PlayerName", "Ann");
			HandleAIAndPlayer h = Enter("PlayEasy");
			Assert.Equal("Ann", h._PlayerDetails[2]._PlayerNameText.text);
			// A draw that puts the player's starting score last in its pool; FirstRound is tapped at once.
			DerbyLevelMode.instance._player[2]._PlayerScore = 0;
			h = Play("FirstRound", 9);
			Assert.All(DerbyLevelMode.instance._player.Take(10), p => Assert.Equal(p._PlayerName, p._PlayerNameText.text));
			Assert.Equal("9", DerbyLevelMode.instance._player.First(p => p._PlayerName == "Ann")._GUITextObject.text);
			Assert.Null(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.Contains("Ann", h._PlayerDetailsSecondRound.Select(p => p._PlayerNameText.text));
			Assert.Same(h._HighLighted, h._PlayerDetailsSecondRound.First(p => p._PlayerNameText.text == "Ann")._HighLighted.texture);
		}
	}
}
