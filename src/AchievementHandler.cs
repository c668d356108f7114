/*
 * Tracks career milestones and reports achievements through ExternalInterfaceHandler. A caller
 * passes a type string; for home runs and light hits the stored career count in PlayerPrefs is
 * incremented and saved, while for the three level types the stored count is only read. When a
 * count equals one of the fixed thresholds, a numbered achievement ID is sent as a
 * Send_Achievement request with SignInCallBack as the reply handler. The static instance is
 * assigned in the constructor, so callers reach the most recently constructed handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementHandler : MonoBehaviour{

	public static AchievementHandler instance;
	static Dictionary<string, int> am;

	/// <summary>
	/// Assigns the static instance at construction, before Start runs.
	/// </summary>
	AchievementHandler()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Method to check for achivements
	public void CheckForAchivements (string pAchievementtype)
	{
		// Both career counters are read on every call, whatever the type, though each case uses at
		// most one of them.
		int careerhomerun = 0 ; int carrerlighthit = 0 ; int levelCount = 0 ;
		// GetInt returns 0 for a missing key, so the very first home run counts up to 1 and sends
		// ID "1".
		careerhomerun  = PlayerPrefs.GetInt ("CarrerHomerun");
		carrerlighthit = PlayerPrefs.GetInt ("CarreerLighthit");

		// A type string matching no case does nothing and writes nothing back.
		switch (pAchievementtype)
		{
		case "Homerun" :
			
			// The count is saved before the threshold checks. Matching is by exact equality, so
			// each ID fires only on the call that reaches that value; for example, a stored 4
			// becomes 5 and sends "2". Counts past 1000 keep growing but send nothing more.
			careerhomerun ++ ;
			PlayerPrefs.SetInt ("CarrerHomerun", careerhomerun);
			
			if (careerhomerun == 1)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "1", SignInCallBack);
			}
			else if (careerhomerun == 5)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "2", SignInCallBack);
			}
			else if (careerhomerun == 15)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "3", SignInCallBack);
			}
			else if (careerhomerun == 50)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "4", SignInCallBack);
			}
			else if (careerhomerun == 75)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "5", SignInCallBack);
			}
			else if (careerhomerun == 100)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "6", SignInCallBack);
			}
			else if (careerhomerun == 200)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "7", SignInCallBack);
			}
			else if (careerhomerun == 300)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "8", SignInCallBack);
			}
			else if (careerhomerun == 500)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "9", SignInCallBack);
			}
			else if (careerhomerun == 700)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "10", SignInCallBack);
			}
			else if (careerhomerun == 1000)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "11", SignInCallBack);
			}

			break;

		case "LightHit" :

			// Light hits follow the same pattern with their own thresholds; for example, a stored
			// 9 becomes 10 and sends "14".
			carrerlighthit ++ ;
			PlayerPrefs.SetInt ("CarreerLighthit", carrerlighthit);

			if (carrerlighthit == 1)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "12", SignInCallBack);
			}
			else if (carrerlighthit == 3)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "13", SignInCallBack);
			}
			else if (carrerlighthit == 10)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "14", SignInCallBack);
			}
			else if (carrerlighthit == 20)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "15", SignInCallBack);
			}
			else if (carrerlighthit == 30)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "16", SignInCallBack);
			}
			else if (carrerlighthit == 50)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "17", SignInCallBack);
			}
			else if (carrerlighthit == 75)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "18", SignInCallBack);
			}
			else if (carrerlighthit == 100)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "19", SignInCallBack);
			}
			else if (carrerlighthit == 150)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "20", SignInCallBack);
			}
			else if (carrerlighthit == 200)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "21", SignInCallBack);
			}

			break;

		case "EasyLevelAchievement" :
			
			// The level count is read but never incremented here, so it must already hold the new
			// value in PlayerPrefs when this is called; a stored 15 sends "23".
			levelCount  = PlayerPrefs.GetInt ("EasyLevelCount");
			
			if (levelCount == 5)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "22", SignInCallBack);
			}
			else if (levelCount == 15)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "23", SignInCallBack);
			}
			
			// This is a separate if rather than an else, but the equality tests exclude one
			// another, so at most one ID goes out per call.
			if (levelCount == 50)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "24", SignInCallBack);
			}
			
			break;	

		case "MediumLevelAchievement" :
			
			levelCount  = PlayerPrefs.GetInt ("MediumLevelCount");
			
			if (levelCount == 5)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "25", SignInCallBack);
			}
			else if (levelCount == 15)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "26", SignInCallBack);
			}
			
			if (levelCount == 50)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "27", SignInCallBack);
			}
			
			break;	
			
		case "HardLevelAchievement" :
			
			// Hard levels have four thresholds (5, 15, 25 and 50), mapping to IDs "28" through
			// "31".
			levelCount  = PlayerPrefs.GetInt ("HardLevelCount");
			
			if (levelCount == 5)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "28", SignInCallBack);
			}
			
			if (levelCount == 15)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "29", SignInCallBack);
			}
			if (levelCount == 25)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "30", SignInCallBack);
			}
			
			if (levelCount == 50)
			{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Send_Achievement, "31", SignInCallBack);
			}
			
			break;	

		}
	}
			
	// Method to notify the achievement
	void SignInCallBack (eEXTERNAL_REQ_TYPE pReqType, string pData, string pStatus)
	{
	}
}
