/*
 * Tests the screen framework on its own, using a scene built in code: a ScreenManager with two
 * CountingScreen children. The screens' overridden callbacks tally entries, exits and selections
 * in static counters. The constructor zeroes the counters, registers and loads the scene, and runs
 * a second so First has entered before each test starts.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>A screen that counts the framework's callbacks.</summary>
	public class CountingScreen : GUIItemsManager
	{
		/// <summary>
		/// These are static, so their values carry over between tests unless the constructor resets
		/// them.
		/// </summary>
		public static int Entries, Exits, Selections;

		void Start() { Init(); }

		public override void OnSelectedEvent(GUIItem item) { Selections++; }

		public override void OnEntryAnimationCompleted() { Entries++; }

		public override void OnExitAnimationCompleted() { Exits++; }
	}

	public class ScreenFrameworkTests : Game
	{
		ScreenManager mManager;

		public ScreenFrameworkTests()
		{
			CountingScreen.Entries = CountingScreen.Exits = CountingScreen.Selections = 0;
			Host.RegisterScene(0, () =>
			{
				Build.NewScene();
				mManager = Build.Obj<ScreenManager>("Manager");
				CountingScreen first = Build.Screen<CountingScreen>(mManager, "First", "Ok");
				MenuItemEntryAnim anim = Build.Child(first.gameObject, "Ok").AddComponent<MenuItemEntryAnim>();
				anim._EndPos = new Vector3(0.5f, 0.5f, 0);
				anim._StartScale = anim._EndScale = new Vector3(0.1f, 0.1f, 1);
				Build.Screen<CountingScreen>(mManager, "Second");
				// First is the screen the manager shows on start.
				mManager._StartScreen = "First";
			});
			Host.LoadScene(0);
			Host.Run(1f);
		}

		[Fact]
		public void ATapReachesTheSettledScreenAndTheNextLoadExitsAndRemovesIt()
		{
			// This one entry comes from the constructor's load of First.
			Assert.Equal(1, CountingScreen.Entries);
			Build.Tap("Ok");
			Assert.Equal(1, CountingScreen.Selections);
			// Loading Second exits First, which is then removed, and enters Second.
			mManager.LoadScreen("Second");
			Host.Run(1f);
			Assert.Equal(1, CountingScreen.Exits);
			Assert.Null(GameObject.Find("First"));
			Assert.NotNull(GameObject.Find("Second"));
			Assert.Equal(2, CountingScreen.Entries);
		}

		[Fact]
		public void ATapWhileInputIsDisabledDoesNothing()
		{
			mManager.DisableInput();
			Build.Tap("Ok");
			Assert.Equal(0, CountingScreen.Selections);
			mManager.EnableInput();
			Build.Tap("Ok");
			Assert.Equal(1, CountingScreen.Selections);
		}
	}
}
