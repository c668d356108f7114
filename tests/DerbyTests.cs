using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class DerbyTests : Game
	{
		static readonly string[] Pages = { "AIAndPlayerData", "AIAndPlayerData2", "AIAndPlayerData3", "AIAndPlayerData3" };

		/// <summary>
		/// Enters the bracket the way LevelSelect's PlayEasy/PlayMedium/PlayHard do (LevelSelect is
		/// the menus job's screen): charges the tickets, sets the level, draws the derby's scores and
		/// loads "AIAndPlayerData1" on the secondary manager, the one LevelSelect is on.
		/// </summary>
		static HandleAIAndPlayer Enter(GameStatesmanager.GameLevel level, int price)
		{
			LevelProgressionManager.instance.UpgrateTickets(-price, true);
			GameStatesmanager.instance._GameLevel = level;
			DerbyLevelMode.instance.Init();
			DerbyScenes.MainManager.LoadScreen("EmptyScreen");
			DerbyScenes.SecondManager.LoadScreen("AIAndPlayerData1");
			GameManagerHomeRunDerby.instance._GameMode = GameManagerHomeRunDerby.GameMode.Derby;
			// The board slides in for a second, then sorts for two more; the player taps after.
			Host.Run(3.5f);
			return Bracket();
		}

		/// <summary>The settled bracket screen, if one shows.</summary>
		static HandleAIAndPlayer Bracket()
		{
			return DerbyScenes.BracketScreens.Select(n => Find<HandleAIAndPlayer>(n)).FirstOrDefault(h => h != null && h.meState == eGUI_ITEMS_MANAGER_STATE.Settled);
		}

		/// <summary>
		/// Ends the player's round the way the level screen's end does (the batting job's
		/// GameLevelManagerHomeRunDerby.GameOver, through GamePlayGUIItemsManagerHomeRunDerby.GameOver
		/// in Derby mode): the home runs stand in _HomeRunCount, the qualifier state turns
		/// FirstAfterPlay and LoadTournamentPage loads the round's bracket page.
		/// </summary>
		static HandleAIAndPlayer EndRound(int homeRuns)
		{
			GameStatesmanager.instance._HomeRunCount = homeRuns;
			DerbyLevelMode.instance._DerbyModeQualiferStates = DerbyLevelMode.DerbyModeQualiferStates.FirstAfterPlay;
			DerbyScenes.SecondManager.LoadScreen(Pages[(int)DerbyLevelMode.instance._Round]);
			Host.Run(2.5f);
			return Bracket();
		}

		/// <summary>Starts a round by its button (countdown and level screen are the other jobs') and ends it.</summary>
		static HandleAIAndPlayer Play(string button, int homeRuns)
		{
			Build.Tap(button);
			Host.Run(1f);
			return EndRound(homeRuns);
		}

		/// <summary>The names the board's rows show in a pool's best places, ties keeping their order.</summary>
		static string[] Best(GUIText[] names, GUIText[] scores, int from, int size, int take)
		{
			return Enumerable.Range(from, size).OrderByDescending(i => int.Parse(scores[i].text)).Take(take).Select(i => names[i].text).ToArray();
		}

		[Fact]
		public void BracketRunsTheRoundsFromTheFirstToTheFinalWithThreeThenTwoThenOneOfEachPool()
		{
			Boot();
			HandleAIAndPlayer h = Enter(GameStatesmanager.GameLevel.Easy, 10);
			Assert.Equal("First Round", h._RoundText.text);
			Assert.Equal(DerbyScenes.BracketNames, h._PlayerDetails.Select(p => p._PlayerNameText.text).ToArray());
			Assert.All(DerbyLevelMode.instance._player.Take(10), p => Assert.InRange(p._PlayerScore, 1, 3));
			Build.Tap("Achievement");
			Build.Tap("LeaderBoard");
			Assert.Equal(new[] { "Show_Achievement", "Show_Score" }, Platform.Requests.Skip(Platform.Requests.Count - 2));

			GameStatesmanager.instance._HomeRunCount = 4;
			Build.Tap("FirstRound");
			Host.Run(1f);
			Assert.Null(Bracket());
			Assert.Equal(0, GameStatesmanager.instance._HomeRunCount);
			Assert.Equal(GameManagerHomeRunDerby.GameMode.Derby, GameManagerHomeRunDerby.instance._GameMode);

			h = EndRound(9);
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
			Boot();
			Enter(GameStatesmanager.GameLevel.Medium, 25);
			HandleAIAndPlayer h = Play("FirstRound", 0);
			PopUpManagerHomeRunDerby failed = Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)");
			Assert.Equal("1", failed._PopUpText[0].text);
			Assert.False(h._SecondRound.activeSelf);
			Host.Run(1f);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, Find<GUIItemsManager>("GameOverHomeRunDerbySecondMode").meState);
			Assert.Equal(75, LevelProgressionManager.instance._TotalTickets);
			Assert.Equal(0, PlayerPrefs.GetInt("MediumLevelCount"));

			DerbyLevelMode old = DerbyLevelMode.instance;
			Build.Tap("TryAgain");
			Host.Run(1f);
			Assert.NotSame(old, DerbyLevelMode.instance);
			Assert.Equal(DerbyLevelMode.Round.First, DerbyLevelMode.instance._Round);

			PlayerPrefs.SetInt("HardLevelCount", 4);
			Enter(GameStatesmanager.GameLevel.Hard, 50);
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
			Boot();
			Enter(GameStatesmanager.GameLevel.Easy, 10);
			foreach (string round in new[] { "FirstRound", "2ndRound", "ThirdRound" }) Play(round, 99);
			HandleAIAndPlayer h = Play("FourthRound", 0);
			Assert.NotNull(Find<PopUpManagerHomeRunDerby>("LevelFailedPopUp(Clone)"));
			Assert.Equal(h._PlayerDetailsFourthRound[1]._PlayerNameText.text, h._WonPlayer.text);
			Assert.Equal(10, DerbyModeTicketsManager.m_Instance._WonTicketsAtPresentRound);
			Host.Run(2f);
			Assert.Equal(90 + 10, LevelProgressionManager.instance._TotalTickets);
		}
	}
}
