using System.Linq;
using Example;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The menu jobs, each run from its buttons after the boot to the main menu.</summary>
	public class MenuTests : Game
	{
		/// <summary>Taps an item of a named screen (item names repeat across the two managers' screens).</summary>
		static void Tap(string screen, string item)
		{
			GUITexture t = Build.Child(GameObject.Find(screen), item).GetComponent<GUITexture>();
			Assert.True(t.isActiveAndEnabled, item + " is hidden");
			Rect r = t.GetScreenRect();
			Host.Tap(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
		}

		/// <summary>The screen a manager shows: its child whose exit has not begun.</summary>
		static string Shown(ScreenManager manager)
		{
			foreach (Transform child in manager.transform)
			{
				GUIItemsManager screen = child.GetComponent<GUIItemsManager>();
				if (screen.meState != eGUI_ITEMS_MANAGER_STATE.ExitAnimation && screen.meState != eGUI_ITEMS_MANAGER_STATE.Closed) return child.name;
			}
			return null;
		}

		/// <summary>Presses Escape for a frame.</summary>
		static void Back()
		{
			Host.SetKey(KeyCode.Escape, true);
			Host.Step(1f / 30f);
			Host.SetKey(KeyCode.Escape, false);
			Host.Run(1f);
		}

		static LevelProgressionManager Progress { get { return Find<LevelProgressionManager>("LevelProgression"); } }

		[Fact]
		public void MainMenuRemovesAdsOnlyWhenPaidAndSendsPlayToTheTutorialFirst()
		{
			Boot();
			GameObject removeAds = Build.Child(GameObject.Find("MainPageHomeRunDerbySecondary"), "removeadsbutton");
			Assert.True(removeAds.activeSelf);
			Assert.False(Build.Child(GameObject.Find("MainPageHomeRunDerbySecondary"), "GoogleSign").activeSelf);
			Tap("MainPageHomeRunDerbySecondary", "removeadsbutton");
			Assert.True(removeAds.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Removeads"));
			Platform.MakeNextPurchasePaid();
			Tap("MainPageHomeRunDerbySecondary", "removeadsbutton");
			Assert.False(removeAds.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("Removeads"));

			Tap("MainPageHomeRunDerbySecondary", "Play");
			Host.Run(1f);
			Assert.Equal("EmptyScreen", Shown(DerbyScenes.MainManager));
			Assert.Equal("HowToPlay1HomeRunDerby", Shown(DerbyScenes.SecondManager));
			Assert.Equal(GameManagerHomeRunDerby.GameMode.Arcade, GameManagerHomeRunDerby.instance._GameMode);
		}

		[Fact]
		public void OverlayGrantsTicketsOnlyForAWatchedVideoAndOpensTheShop()
		{
			PlayerPrefs.SetInt("TotalScoreForLevelProgression", 7000);
			Boot();
			Assert.Equal(7000, PlayerPrefs.GetInt("TotalScoreForLevelProgression"));
			Build.Tap("watchvideos");
			Assert.Equal(100, Progress._TotalTickets);
			Platform.MakeNextVideoWatched();
			Build.Tap("watchvideos");
			Assert.Equal("110", Find<MainMenuPageManagerHomeRunDerby>("MainPageHomeRunDerby")._TotalTickets.text);

			Build.Tap("CoinImage");
			Host.Run(1f);
			Assert.Equal("TicketsandCoinInfo", Shown(DerbyScenes.MainManager));
			Assert.Equal("ShopPage", Shown(DerbyScenes.SecondManager));
			Assert.Equal(GameStatesmanager.ShopPageType.None, GameStatesmanager.instance._ShopPageType);
		}

		[Fact]
		public void ShopAddsCoinsOnlyAfterTheTestMakesThePurchasePaid()
		{
			Boot();
			Build.Tap("TicketsImage");
			Host.Run(1f);
			Build.Tap("BuyCoins1");
			Build.Tap("BuyTicket4");
			Assert.Equal(50, Progress._TotalCoin);
			Assert.Equal(100, Progress._TotalTickets);
			Platform.MakeNextPurchasePaid();
			Build.Tap("BuyCoins2");
			Assert.Equal(3500, Progress._TotalCoin);
			Assert.Equal("3500", Find<MainMenuPageManagerHomeRunDerby>("TicketsandCoinInfo")._TotalCoins.text);
			Platform.MakeNextPurchasePaid();
			Build.Tap("BuyTicket3");
			Assert.Equal(350, PlayerPrefs.GetInt("TotalTickets"));

			Build.Tap("Exit");
			Host.Run(1f);
			Assert.Equal("MainPageHomeRunDerby", Shown(DerbyScenes.MainManager));
			Assert.Equal("MainPageHomeRunDerbySecondary", Shown(DerbyScenes.SecondManager));
		}
	}
}
