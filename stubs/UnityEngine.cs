// Stand-in for the Unity engine, which is not served here: only the members that src/ calls.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}
}
