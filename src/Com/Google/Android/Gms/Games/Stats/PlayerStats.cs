/*
 * Declares the read-only player metrics the stats wrapper exposes: session count and length, days
 * since last play, purchases, percentiles, and churn and spending estimates.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Player stats. Wrapper for com.google.android.gms.games.stats.PlayerStats
	/// </summary>
	public interface PlayerStats {
    
		float getAverageSessionLength();

		float getChurnProbability();

		int getDaysSinceLastPlayed();

		int getNumberOfPurchases();

		int getNumberOfSessions();

		float getSessionPercentile();

		float getSpendPercentile();

		float getSpendProbability();

		float getHighSpenderProbability();

		float getTotalSpendNext28Days();

	}
}
