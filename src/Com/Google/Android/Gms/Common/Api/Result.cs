using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api{
	/// <summary>
	/// Result. Wrapper for com.google.android.gms.common.api.Result
	/// </summary>
	public interface Result{		
	
		/// <summary>
		/// Status of the finished call, mirroring the Java Result type.
		/// </summary>
		Status getStatus();

	}
}
