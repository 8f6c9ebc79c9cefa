/*
 * Base for analytics back ends. Each tracking hook is a virtual method with an empty body, so a
 * subclass overrides only the events it reports and any other call does nothing. Being a
 * MonoBehaviour, a client is added to a GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ValreLia
{
	public class AnalyticsClient : MonoBehaviour
	{
		public virtual void TrackSceneBegin(string SceneName)
		{

		}

		public virtual void TrackSceneEnd(string SceneName)
		{

		}

		public virtual void TrackLevelStart(string LevelName, int LevelIndex)
		{

		}

		public virtual void TrackLevelWin(string LevelName, int LevelIndex)
		{

		}

		public virtual void TrackLevelFailed(string LevelName, int LevelIndex)
		{

		}

		public virtual void TrackLevelQuit(string LevelName, int LevelIndex)
		{

		}

		public virtual void TrackVideoOffer(string Position)
		{

		}

		public virtual void TrackVideoStart(string Position)
		{

		}

		public virtual void TrackVideoComplete(string Position)
		{

		}

		public virtual void TrackVideoSkip(string Position)
		{

		}

		/// <summary>
		/// dict defaults to null, so callers may log just an event name with no parameters.
		/// </summary>
		public virtual void TrackCustomEvent(string EventName, Dictionary<string, object> dict = null)
		{

		}
	}
}
