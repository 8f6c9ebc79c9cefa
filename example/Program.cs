// Does Unity's part for the scripts in src/: creates FireBaseAnalytics and wakes it, then reads one
// call a line from standard input. Every call runs on one exclusive scheduler, one at a time and in
// order, as on Unity's main thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using OFrameWork;

public class Program
{
	public static void Main()
	{
		ConcurrentExclusiveSchedulerPair mainThread = new ConcurrentExclusiveSchedulerPair();
		void Run(Action call)
		{
			Task.Factory.StartNew(call, CancellationToken.None, TaskCreationOptions.None, mainThread.ExclusiveScheduler).Wait();
		}

		FireBaseAnalytics analytics = new FireBaseAnalytics();
		MethodInfo awake = typeof(FireBaseAnalytics).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance);
		Run(() => awake.Invoke(analytics, null));

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			MethodInfo method = typeof(FireBaseAnalytics).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance);
			object target = analytics;
			if (method == null || method.DeclaringType == typeof(object))
			{
				method = typeof(ResUtil).GetMethod(words[0], BindingFlags.Public | BindingFlags.Static);
				target = null;
			}
			if (method == null)
			{
				Console.WriteLine("Unknown call: " + words[0]);
				continue;
			}

			object[] arguments = method.GetParameters().Select((parameter, i) => Argument(parameter, words, i + 1)).ToArray();
			Run(() =>
			{
				object result = method.Invoke(target, arguments);
				if (target == null)
				{
					Console.WriteLine(result);
				}
			});
		}

		// Work still queued, such as Awake's continuation, runs before the program ends.
		mainThread.Complete();
		mainThread.Completion.Wait();
	}

	static object Argument(ParameterInfo parameter, string[] words, int index)
	{
		if (index >= words.Length)
		{
			return parameter.DefaultValue;
		}
		if (parameter.ParameterType != typeof(Dictionary<string, object>))
		{
			return Convert.ChangeType(words[index], parameter.ParameterType, CultureInfo.InvariantCulture);
		}

		// The remaining words are key=value pairs; a word with no '=' is a key with a null value.
		Dictionary<string, object> dict = new Dictionary<string, object>();
		foreach (string word in words.Skip(index))
		{
			string[] pair = word.Split('=', 2);
			dict[pair[0]] = pair.Length > 1 ? pair[1] : null;
		}
		return dict;
	}
}
