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

		/// <summary>The script of an active object found by name.</summary>
		protected static T Find<T>(string name) where T : Component
		{
			GameObject go = GameObject.Find(name);
			return go == null ? null : go.GetComponent<T>();
		}
	}
}
