using UnityEngine;

namespace Example
{
	/// <summary>The SlugFest build's scene 0, which holds its round.</summary>
	public static partial class SlugFestScenes
	{
		/// <summary>Registers scene 0 with the host.</summary>
		public static void Register()
		{
			Host.RegisterScene(0, BuildScene0);
		}

		static void BuildScene0()
		{
			Build.NewScene();
		}

		/// <summary>Prints the clock and the score the round shows.</summary>
		public static void Print()
		{
		}
	}
}
