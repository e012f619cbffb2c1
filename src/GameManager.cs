using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Holds what lasts across rounds: the creatures' speed, the stored best score and the banner,
/// which stays away once ads were bought off.
/// </summary>
public class GameManager : MonoBehaviour {
	public const string BestScoreKey = "BestScore";
	public const string AdsRemovedKey = "AdsRemoved";

	public static GameManager Instance;
	public float BoxSpeed;
	public int bestScore;
	public GameObject bestScorePanel;
	public BannerView banner;

	void Awake () {
		Instance = this;
		bestScore = PlayerPrefs.GetInt (BestScoreKey);
		if (PlayerPrefs.GetInt (AdsRemovedKey) == 0) {
			banner = new BannerView ("BANNER_ID_PLACEHOLDER", AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd (new AdRequest.Builder ().Build ());
		}
	}
	public void ResetPanel () {
		bestScorePanel.SetActive (true);
	}
	public void RemoveAds () {
		PlayerPrefs.SetInt (AdsRemovedKey, 1);
		if (banner != null) {
			banner.Destroy ();
		}
	}
}
