using UnityEngine;
using UnityEngine.Scripting;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Player stat info callback. Wrapper for com.google.android.gms.games.stats.Stats.LoadPlayerStatsResult
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
		/// <summary>
		/// The stats carried by a finished load.
		/// </summary>
		PlayerStats getPlayerStats();
	}

	/// <summary>
	/// Stats. Wrapper for com.google.android.gms.games.stats.Stats
	/// </summary>
	public interface Stats {
		/// <summary>
		/// Returns a pending result; the bool is handed on as the second argument of the Java call.
		/// </summary>
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
