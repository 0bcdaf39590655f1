using UnityEngine;
using Steamworks;

/// <summary>
/// Hands achievements to Steam; OVLevelMapper calls it with the achievement's number.
/// </summary>
public class OVSteamController : MonoBehaviour {

	public void UnlockAchievement(int achievementID){
		SteamUserStats.SetAchievement(achievementID.ToString());
		SteamUserStats.StoreStats();
	}
}
