/*
 * Checks that booting sends the platform's start-up requests and lands on the settled main menu
 * showing the first-start totals.
 */
using System.Linq;
using PlatformServices;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BootTests : Game
	{
		[Fact]
		public void LoadingSceneSignsInThenLoadsTheSettledMainMenuWithTheFirstStartTotals()
		{
			Boot();
			// The first four platform requests, in exactly this order.
			Assert.Equal(new[] { "InitExternalSDK", "Hide_Banner_Ads", "Initialize", "SignIn" }, Platform.Requests.Take(4).ToArray());
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, Find<GUIItemsManager>("MainPageHomeRunDerbySecondary").meState);
			MainMenuPageManagerHomeRunDerby overlay = Find<MainMenuPageManagerHomeRunDerby>("MainPageHomeRunDerby");
			// A first start shows 50 coins and 100 tickets on the menu overlay.
			Assert.Equal("50", overlay._TotalCoins.text);
			Assert.Equal("100", overlay._TotalTickets.text);
		}
	}
}
