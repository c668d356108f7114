using Example;
using PlatformServices;
using UnityEngine;

namespace Tests
{
	/// <summary>Base of the tests: a fresh engine and platform, and the HomeRunDerby build booted to its main menu.</summary>
	public abstract class Game
	{
		protected Game()
		{
			Host.Reset();
			Host.RethrowExceptions = true;
			Platform.Reset();
			DerbyScenes.BuildType = eEXTERNAL_Build_Type.Free;
		}

		/// <summary>Loads scene 0 and steps until scene 1's main menu has settled.</summary>
		protected static void Boot()
		{
			DerbyScenes.Register();
			Host.LoadScene(0);
			Host.Run(5f);
		}

		/// <summary>Taps an item of a named screen (item names repeat across the two managers' screens).</summary>
		protected static void Tap(string screen, string item)
		{
			GUITexture t = Build.Child(GameObject.Find(screen), item).GetComponent<GUITexture>();
			Xunit.Assert.True(t.isActiveAndEnabled, item + " is hidden");
			Build.Tap(t);
		}

		/// <summary>Steps until a condition holds, failing after a time.</summary>
		protected static void Until(System.Func<bool> condition, float seconds = 10f)
		{
			for (float t = 0; !condition(); t += 1f / 30f)
			{
				Xunit.Assert.True(t < seconds, "timed out");
				Host.Step(1f / 30f);
			}
		}

		/// <summary>The script of an active object found by name.</summary>
		protected static T Find<T>(string name) where T : Component
		{
			GameObject go = GameObject.Find(name);
			return go == null ? null : go.GetComponent<T>();
		}
	}
}
