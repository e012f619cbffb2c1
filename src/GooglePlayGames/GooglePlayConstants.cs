using UnityEngine;
using System;
using System.Collections.Generic;

public class GooglePlayConstants {

	void Start () {
	
	}
	
	void Update () {
	
	}
}

public static class Leaderboardzombie{

	#region Zombie

	public const string package_name = "com.example.appone";

	public const string leaderboard_best_score = "LEADERBOARD_ID_PLACEHOLDER_A1";

	public const string achievement_zombie1 = "ACHIEVEMENT_ID_PLACEHOLDER_A1";

	public const string achievement_zombie2 = "ACHIEVEMENT_ID_PLACEHOLDER_A2";

	public const string achievement_zombie3 = "ACHIEVEMENT_ID_PLACEHOLDER_A3";

	public const string achievement_zombie4 = "ACHIEVEMENT_ID_PLACEHOLDER_A4";

	public const string achievement_zombie5 = "ACHIEVEMENT_ID_PLACEHOLDER_A5";
	#endregion
}

public static class Screw{

	public const string package_name = "com.example.apptwo";

	#region Screw
	//Achivements
	public const string achievement_super_hero = "ACHIEVEMENT_ID_PLACEHOLDER_B10";

	public const string achievement_50_games = "ACHIEVEMENT_ID_PLACEHOLDER_B1";

	public const string achievement_150_games = "ACHIEVEMENT_ID_PLACEHOLDER_B2";

	public const string achievement_300_games = "ACHIEVEMENT_ID_PLACEHOLDER_B3";

	public const string achievement_50_creatures = "ACHIEVEMENT_ID_PLACEHOLDER_B4";

	public const string achievement_100_creatures = "ACHIEVEMENT_ID_PLACEHOLDER_B5";

	public const string achievement_200_creature = "ACHIEVEMENT_ID_PLACEHOLDER_B6";

	public const string achievement_total_of_500_creatures = "ACHIEVEMENT_ID_PLACEHOLDER_B7";

	public const string achievement_total_of_1000_creatures = "ACHIEVEMENT_ID_PLACEHOLDER_B8";

	public const string achievement_total_of_10000_creatures = "ACHIEVEMENT_ID_PLACEHOLDER_B9";

	//LeaderBoards
	public const string leaderboard_high_score = "LEADERBOARD_ID_PLACEHOLDER_B0";

	#endregion
}




namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient();

		void GetPlayerStats(IntPtr apiClient, Action<BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
	}
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
	internal interface TokenClient
	{
		string GetEmail();

		string GetAccessToken();

		string GetAuthorizationCode(string serverClientId);

		string GetIdToken(string serverClientId);
	}
}
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R arg_Result_1);
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{		
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
namespace GooglePlayGames.BasicApi
{
	public enum DataSource

	{

		ReadCacheOrNetwork, 

		ReadNetworkOnly

	}

}

namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool shouldAutoAccept);
}

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardCollection
	{		
		Public = 1,		
		Social = 2
	}
}
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart
	{		
		TopScores = 1,		
		PlayerCentered = 2
	}
}
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardTimeSpan
	{		
		Daily = 1,
		Weekly = 2,
		AllTime = 3
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility {
		Hidden = 1,
		Revealed = 2
	}
	public interface IEventsClient {		
		void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);		
		void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}	
}

public delegate void OnStateChangeHandler(GameState state);
public enum GameState
{		
	NullState = 0,
	MainMenu = 1,
	GamePlay = 2,
	Win = 3,
	Lose = 4
}

public enum Interstitial
{
	entery = 0,
	exit = 1,
	winLose	= 2
}

public enum Sounds
{
	GamePlay = 0,
	Hit = 1,
	Laser = 2,
	Lose = 3,
	Bomb = 4,
	ShockWave = 5,
	Bounes = 6,
	Gun = 7,
	Shield = 8,
	Sword = 9,
	Pumpkin = 10,
	Devil = 11,
	Ghost = 12,
	LaserGun = 13,
	Canon = 14,
	Bazouka = 15,
	ScreamGirl = 16,
	MainMenu = 17
}


namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{		
		Top = 0,		
		Bottom = 1,		
		TopLeft = 2,		
		TopRight = 3,		
		BottomLeft = 4,		
		BottomRight = 5}
}

namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		void FinishPurchase();

		string ProductId{ get;}

	}
}
namespace GoogleMobileAds.Common
{
	internal interface IInAppPurchaseListener
	{
		void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);

		bool FireIsValidPurchase(string sku);
	}
}
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseHandler
	{		
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey{ get;}
	}
}
namespace GoogleMobileAds.Api
{
	public enum Gender
	{		
		Unknown = 0,
		
		Male = 1,
		
		Female = 2
	}
}
namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
	{		
		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);
		
		void LoadAd(GoogleMobileAds.Api.AdRequest request);
		
		void ShowBannerView();
		
		void HideBannerView();
		
		void DestroyBannerView();
	}
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
public delegate void SignUpCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
