// Stand-in for the Firebase SDK for Unity and its Analytics service, which are not served here: only
// the members that src/ calls. Each analytics call writes one line to standard output with its name
// and its values.
using System;
using System.Threading.Tasks;

namespace Firebase
{
	public enum DependencyStatus
	{
		Available,
		UnavailableOther
	}

	public static class FirebaseApp
	{
		// A desktop has nothing to check or fix.
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
		{
			return Task.FromResult(DependencyStatus.Available);
		}
	}
}

namespace Firebase.Analytics
{
	public class Parameter
	{
		private readonly string text;

		public Parameter(string parameterName, string parameterValue)
		{
			text = parameterName + "=" + parameterValue;
		}

		public override string ToString()
		{
			return text;
		}
	}

	public static class FirebaseAnalytics
	{
		public const string UserPropertySignUpMethod = "sign_up_method";

		public static void SetAnalyticsCollectionEnabled(bool enabled)
		{
			Console.WriteLine("SetAnalyticsCollectionEnabled " + enabled);
		}

		public static void SetUserProperty(string name, string property)
		{
			Console.WriteLine("SetUserProperty " + name + "=" + property);
		}

		public static void SetMinimumSessionDuration(TimeSpan timeSpan)
		{
			Console.WriteLine("SetMinimumSessionDuration " + timeSpan);
		}

		public static void SetSessionTimeoutDuration(TimeSpan timeSpan)
		{
			Console.WriteLine("SetSessionTimeoutDuration " + timeSpan);
		}

		public static void LogEvent(string name)
		{
			LogEvent(name, new Parameter[0]);
		}

		public static void LogEvent(string name, string parameterName, int parameterValue)
		{
			LogEvent(name, new Parameter(parameterName, parameterValue.ToString()));
		}

		public static void LogEvent(string name, string parameterName, string parameterValue)
		{
			LogEvent(name, new Parameter(parameterName, parameterValue));
		}

		public static void LogEvent(string name, params Parameter[] parameters)
		{
			string line = "LogEvent " + name;
			foreach (Parameter parameter in parameters)
			{
				line += " " + parameter;
			}
			Console.WriteLine(line);
		}
	}
}
