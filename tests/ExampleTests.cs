/*
 * Runs Program.Main on scripted standard input and compares all it prints with expected text, so
 * each test pins down which Firebase stub calls the analytics code makes. Output swaps Console's
 * reader and writer, runs the action, restores both even if it throws, and returns the captured
 * text.
 */
using System;
using System.IO;
using Xunit;

// Every test that redirects Console stays in this class, as Console is shared.
public class ExampleTests
{
	/// <summary>
	/// Lines printed when the analytics object wakes; Main waits for queued work before returning,
	/// so even empty input yields all of them, in this order.
	/// </summary>
	const string WakeUp = "FireBaseAnalytics Awake\n"
		+ "FirebaseApp.CheckAndFixDependenciesAsync() Available\n"
		+ "Enabling data collection.\n"
		+ "SetAnalyticsCollectionEnabled True\n"
		+ "Set user properties.\n"
		+ "SetUserProperty sign_up_method=Google\n"
		+ "SetMinimumSessionDuration 00:00:10\n"
		+ "SetSessionTimeoutDuration 00:30:00\n";

	static string Output(string input, Action run)
	{
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		try
		{
			run();
		}
		finally
		{
			Console.SetIn(stdin);
			Console.SetOut(stdout);
		}
		return output.ToString();
	}

	static string Run(string input)
	{
		// Main reads Console.In only after Output has swapped it, so it sees the scripted input.
		return Output(input, Program.Main);
	}

	[Fact]
	public void WakeUpEnablesCollectionAndSetsUpSessions()
	{
		Assert.Equal(WakeUp, Run(""));
	}

	[Fact]
	public void LevelEventsSendTheIndexOnly()
	{
		// The level name word is parsed but only the index reaches the event.
		Assert.Equal(WakeUp
			+ "LogEvent LevelStart Level=1\n"
			+ "LogEvent LevelWin Level=2\n"
			+ "LogEvent LevelFailed Level=3\n"
			+ "LogEvent LevelQuit Level=4\n",
			Run("TrackLevelStart Forest 1\nTrackLevelWin Forest 2\nTrackLevelFailed Cave 3\nTrackLevelQuit Cave 4\n"));
	}

	[Fact]
	public void VideoEventsSendThePosition()
	{
		Assert.Equal(WakeUp
			+ "LogEvent VideoOffer Ads=Shop\n"
			+ "LogEvent VideoStart Ads=Shop\n"
			+ "LogEvent VideoComplete Ads=Menu\n"
			+ "LogEvent VideoSkip Ads=Menu\n",
			Run("TrackVideoOffer Shop\nTrackVideoStart Shop\nTrackVideoComplete Menu\nTrackVideoSkip Menu\n"));
	}

	[Fact]
	public void CustomEventsSendEveryPairAsText()
	{
		// The word "note" has no '=', so its value is null and prints as "note="; "Tutorial" has
		// no pairs, so no parameters follow the name.
		Assert.Equal(WakeUp
			+ "LogEvent Shop coins=5 note=\n"
			+ "LogEvent Tutorial\n",
			Run("TrackCustomEvent Shop coins=5 note\nTrackCustomEvent Tutorial\n"));
	}

	[Fact]
	public void EventsBeforeWakeUpAreDropped()
	{
		// Never woken through Awake, so the expected empty output means these calls print nothing.
		FireBaseAnalytics analytics = new FireBaseAnalytics();

		Assert.Equal("", Output("", () =>
		{
			analytics.TrackLevelStart("Forest", 1);
			analytics.TrackVideoOffer("Shop");
			analytics.TrackCustomEvent("Shop");
		}));
	}
}
