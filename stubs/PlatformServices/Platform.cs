// Stand-in for the phone's ad, billing, sign-in and leaderboard services: it answers each request
// as those services would, without any of them, and keeps what it was sent for tests to read.
using System.Collections.Generic;

namespace PlatformServices
{
	/// <summary>
	/// Answers the game's requests by their names (the eEXTERNAL_REQ_TYPE value names) with a
	/// status, "true" for success. Purchases answer unpaid and rewarded videos not watched unless a
	/// test's own call says otherwise for the next one; everything else answers "true".
	/// </summary>
	public static class Platform
	{
		#region NonPublic Data

		/// <summary>
		/// Whether the next in-app purchase answers paid; only MakeNextPurchasePaid sets it.
		/// </summary>
		private static bool mbNextPurchasePaid;

		/// <summary>
		/// Whether the next rewarded video answers watched; only MakeNextVideoWatched sets it.
		/// </summary>
		private static bool mbNextVideoWatched;

		#endregion

		#region Members

		/// <summary>
		/// Names of the requests received, in the order they came.
		/// </summary>
		public static readonly List<string> Requests = new List<string>();

		/// <summary>
		/// Data of each Send_Score request, in order.
		/// </summary>
		public static readonly List<string> Scores = new List<string>();

		/// <summary>
		/// Achievement ids of each Send_Achievement request, in order.
		/// </summary>
		public static readonly List<string> Achievements = new List<string>();

		#endregion

		#region Methods

		/// <summary>
		/// Makes the next in-app purchase (InAppConsumable or InAppNonConsumable) answer paid.
		/// </summary>
		public static void MakeNextPurchasePaid()
		{
			mbNextPurchasePaid = true;
		}

		/// <summary>
		/// Makes the next rewarded video (Show_Video_Ads) answer watched.
		/// </summary>
		public static void MakeNextVideoWatched()
		{
			mbNextVideoWatched = true;
		}

		/// <summary>
		/// Takes a request by name with its data, keeps it and returns the status it answers.
		/// </summary>
		public static string Request(string pRequest, string pData)
		{
			Requests.Add(pRequest);
			string lStatus = "true";
			switch (pRequest)
			{
				case "InAppConsumable":
				case "InAppNonConsumable":
					lStatus = mbNextPurchasePaid ? "true" : "false";
					mbNextPurchasePaid = false;
					break;
				case "Show_Video_Ads":
					lStatus = mbNextVideoWatched ? "true" : "false";
					mbNextVideoWatched = false;
					break;
				case "Send_Score":
					Scores.Add(pData);
					break;
				case "Send_Achievement":
					Achievements.Add(pData);
					break;
			}
			return lStatus;
		}

		/// <summary>
		/// Clears what was kept and the next purchase and video answers, for the next test.
		/// </summary>
		public static void Reset()
		{
			mbNextPurchasePaid = false;
			mbNextVideoWatched = false;
			Requests.Clear();
			Scores.Clear();
			Achievements.Clear();
		}

		#endregion
	}
}
