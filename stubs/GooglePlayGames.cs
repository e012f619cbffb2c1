// Stand-in for the Google Play Games and Google Play services plug-ins, a sign-in service that is
// not rebuilt here: bare declarations of the types that GooglePlayConstants.cs names. Nothing calls them.
namespace GooglePlayGames {
	public class PlayGamesLocalUser {
		public class PlayerStats { }
	}
}
namespace GooglePlayGames.Native.PInvoke {
	public class PlatformConfiguration { }
}
namespace GooglePlayGames.BasicApi {
	public enum CommonStatusCodes { }
	public enum ResponseStatus { }
}
namespace GooglePlayGames.BasicApi.Events {
	public interface IEvent { }
}
namespace GooglePlayGames.BasicApi.Multiplayer {
	public class Invitation { }
}
namespace Com.Google.Android.Gms.Common.Api {
	public class Status { }
	public class GoogleApiClient { }
	public class PendingResult<R> { }
}
namespace Com.Google.Android.Gms.Games.Stats {
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}
