using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Com.Google.Android.Gms.Common.Api{
	/// <summary>
	/// Result callback. Wrapper for com.google.android.gms.common.api.ResultCallback
	/// </summary>
	public interface ResultCallback<R> where R : Result {
		/// <summary>
		/// Receives the finished result; R must implement Result.
		/// </summary>
		void onResult(R arg_Result_1);
	}
}
