/*
 * Sends game analytics events to Firebase Analytics through the AnalyticsClient hooks. Awake
 * starts an asynchronous dependency check, and only an Available result runs InitializeFirebase,
 * which sets up collection and session timing and then sets flag_init. Every override checks
 * flag_init first, so events raised before setup finishes, or after a failed check, are dropped
 * rather than queued. Level events log the index under "Level", and ad events log the position
 * under "Ads".
 */
using System;
using UnityEngine;
using Firebase;
using Firebase.Analytics;
using ValreLia;
using System.Collections.Generic;


public class FireBaseAnalytics : AnalyticsClient
{
    /// <summary>
    /// Holds the result of the dependency check; it stays UnavailableOther until the asynchronous
    /// task finishes.
    /// </summary>
    DependencyStatus dependencyStatus = DependencyStatus.UnavailableOther;
	/// <summary>
	/// Gate read by every Track override, set to true only at the end of InitializeFirebase.
	/// </summary>
	private bool flag_init = false;

    void Awake()
    {
        Debug.Log("FireBaseAnalytics Awake");
        // The check is asynchronous, so Awake returns before Firebase is ready and the callback
        // decides later whether setup runs.
        FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            dependencyStatus = task.Result;
            Debug.Log("FirebaseApp.CheckAndFixDependenciesAsync() " + dependencyStatus.ToString());
            if (dependencyStatus == DependencyStatus.Available)
            {
                InitializeFirebase();
            }
            else
            {
                Debug.LogError(
                    "Could not resolve all Firebase dependencies: " + dependencyStatus);
            }
        });
    }

    // Setup Firebase Session
    void InitializeFirebase()
    {
        Debug.Log("Enabling data collection.");
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);

        Debug.Log("Set user properties.");
        FirebaseAnalytics.SetUserProperty(FirebaseAnalytics.UserPropertySignUpMethod, "Google");
        // A session must last at least 10 seconds, and 30 minutes of inactivity ends it.
        FirebaseAnalytics.SetMinimumSessionDuration(new TimeSpan(0, 0, 10));
        FirebaseAnalytics.SetSessionTimeoutDuration(new TimeSpan(0, 30, 0));
		// Set last, so no event is logged before collection is enabled and the session settings
		// are in place.
		flag_init = true;
    }

	public override void TrackLevelStart(string LevelName, int LevelIndex)
	{
		if (flag_init == false) {
			return;
		}

        FirebaseAnalytics.LogEvent("LevelStart", "Level", LevelIndex);
	}

	public override void TrackLevelWin(string LevelName, int LevelIndex)
	{
		if (flag_init == false) {
			return;
		}
        FirebaseAnalytics.LogEvent("LevelWin", "Level", LevelIndex);
	}

	public override void TrackLevelFailed(string LevelName, int LevelIndex)
	{
		if (flag_init == false) {
			return;
		}

        FirebaseAnalytics.LogEvent("LevelFailed", "Level", LevelIndex);
	}

	public override void TrackLevelQuit(string LevelName, int LevelIndex)
	{
		if (flag_init == false) {
			return;
		}
        FirebaseAnalytics.LogEvent("LevelQuit", "Level", LevelIndex);
	}

	public override void TrackVideoOffer(string Position)
	{
		if (flag_init == false) {
			return;
		}

        FirebaseAnalytics.LogEvent("VideoOffer", "Ads", Position);
	}

	public override void TrackVideoStart(string Position)
	{
		if (flag_init == false) {
			return;
		}

        FirebaseAnalytics.LogEvent("VideoStart", "Ads", Position);
	}

	public override void TrackVideoComplete(string Position)
	{
		if (flag_init == false) {
			return;
		}
        FirebaseAnalytics.LogEvent("VideoComplete", "Ads", Position);
	}

	public override void TrackVideoSkip(string Position)
	{
		if (flag_init == false) {
			return;
		}
        FirebaseAnalytics.LogEvent("VideoSkip", "Ads", Position);
	}

    public override void TrackCustomEvent(string EventName, Dictionary<string, object> dict = null)
	{
		if (flag_init == false) {
			return;
		}

        if (dict == null)
        {
            FirebaseAnalytics.LogEvent(EventName);
            return;
        }

        // Each entry becomes one string parameter: {"score": 12, "mode": null} yields ("score",
        // "12") and ("mode", ""), and an empty dictionary logs the event with no parameters.
        Parameter[] _params = new Parameter[dict.Count];
        int i = 0;
        foreach(KeyValuePair<string, object> entry in dict)
        {
            _params[i] = new Parameter(entry.Key, entry.Value == null ? string.Empty : entry.Value.ToString());
            ++i;
        }
        FirebaseAnalytics.LogEvent(EventName, _params);
	}

}
