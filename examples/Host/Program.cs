using System;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Does the engine's part for one build: registers its scenes, loads scene 0, steps frames
	/// while the scripts log, then prints what the screen shows.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Host.Reset();
			Host.RethrowExceptions = false;
			if (args.Length > 0 && args[0].ToLowerInvariant() == "slugfest")
			{
				SlugFestScenes.Register();
				Host.LoadScene(0);
				Host.Run(6f);
				SlugFestScenes.Print();
				return 0;
			}
			DerbyScenes.Register();
			Host.LoadScene(0);
			Host.Run(5f);
			PrintScreens(DerbyScenes.MainManager);
			PrintScreens(DerbyScenes.SecondManager);
			MainMenuPageManagerHomeRunDerby overlay = GameObject.Find("MainPageHomeRunDerby").GetComponent<MainMenuPageManagerHomeRunDerby>();
			Console.WriteLine("Coins: " + overlay._TotalCoins.text + "  Tickets: " + overlay._TotalTickets.text);
			return 0;
		}

		/// <summary>Prints a manager's screens with their state and buttons.</summary>
		public static void PrintScreens(ScreenManager manager)
		{
			foreach (Transform screen in manager.transform)
			{
				GUIItemsManager items = screen.GetComponent<GUIItemsManager>();
				Console.Write(manager.name + " > " + screen.name + " [" + (items == null ? "-" : items.meState.ToString()) + "]:");
				foreach (GUIItem item in screen.GetComponentsInChildren<GUIItem>(false)) Console.Write(" " + item.name);
				Console.WriteLine();
			}
		}
	}
}
