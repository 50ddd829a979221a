// Stand-ins for the ad services' scripts, which are not rebuilt: they answer the game's messages and show no ad.
using UnityEngine;

public class AdvertisementManager : MonoBehaviour
{
	public void showAdmobAd()
	{
		Debug.Log("AdvertisementManager: no ad is shown");
	}
}

public class StartApp : MonoBehaviour
{
	public void Start_sTartaps()
	{
		Debug.Log("StartApp: no ad is shown");
	}
}
