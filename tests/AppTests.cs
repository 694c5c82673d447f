using System;
using System.IO;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

// The engine stand-in is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
	private readonly StringWriter log = new StringWriter();

	public AppTests()
	{
		Console.SetOut(log);
		Program.LoadScene("test-key");
	}

	// What was logged since the last call.
	private string Logged()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	[Fact]
	public void Analytics_StartOnFirstFrame_ProcessedAfterUpdateTime()
	{
		Engine.Play(0.1f);
		Assert.Contains("START_TITLE / START", Logged());
		Engine.Play(4.5f);
		Assert.DoesNotContain("PROCESSED", Logged());
		Engine.Play(1f);
		Assert.Contains("PROC_TITLE / PROCESSED", Logged());
	}

	[Fact]
	public void Ads_InitializedWithKeyAndAllTypes_ShowsReachAppodeal_NoKeyThrows()
	{
		Engine.Play(0.1f);
		// 15 is the four ad-type flags of the Appodeal stub added together: 1 + 2 + 4 + 8.
		Assert.Contains("key test-key for ad types 15", Logged());
		AppodealAutoStart ads = AppodealAutoStart.GetInstance();
		ads.ShowInterstitial();
		ads.ShowBanner();
		ads.HideBanner();
		Assert.Matches("(?s)/ InterstitialShowed.*shows ad type " + Appodeal.INTERSTITIAL
			+ ".*/ BannerShowed.*shows ad type " + Appodeal.BANNER + ".*hides ad type " + Appodeal.BANNER, Logged());

		// With a null key the next frame throws. Engine.Call invokes with DoNotWrapExceptions, so
		// the exception reaches Assert.Throws without a reflection wrapper, and Assert.Throws
		// requires the type to be exactly Exception.
		Program.LoadScene(null);
		Assert.Throws<Exception>(() => Engine.Play(0.1f));
	}

	[Fact]
	public void Confirm_LongLoginShowsLoadingPanel_ShortOneShowsErrorPanel()
	{
		Assert.Equal("", Program.Confirm("alice").text);
		Assert.Contains("MainPanel / Confirmed", Logged());
		Assert.Null(GameObject.Find("MainPanel"));
		Assert.NotNull(GameObject.Find("LoadingPanel"));
		Assert.Null(GameObject.Find("ErrorPanel"));

		Program.LoadScene("test-key");
		Assert.Equal("al", Program.Confirm("al").text);
		Assert.NotNull(GameObject.Find("MainPanel"));
		Assert.Null(GameObject.Find("LoadingPanel"));
		Assert.NotNull(GameObject.Find("ErrorPanel"));
	}

	[Fact]
	public void LoadingBar_VideoAtHalf_MethodAtEnd_StopsAndStartsAgain()
	{
		Program.Confirm("alice");
		// Times add up from the click: no video by 45 seconds, a video by 55 seconds, then only
		// the busy message and the non-skippable video by 105 seconds.
		Engine.Play(45f);
		Assert.DoesNotContain("VIDEO", Logged());
		Engine.Play(10f);
		Assert.Contains("VIDEO SHOWED!", Logged());
		Engine.Play(50f);
		string end = Logged();
		Assert.DoesNotContain("VIDEO", end);
		Assert.Matches("(?s)SERVER BUSY!.*Nonskip SHOWED!", end);

		BarLoader bar = GameObject.Find("LoadingPanel").GetComponent<BarLoader>();
		bar.StopBar();
		Engine.Play(110f);
		Assert.DoesNotContain("SERVER BUSY!", Logged());
		bar.startBar();
		Engine.Play(101f);
		Assert.Contains("SERVER BUSY!", Logged());
	}

	[Fact]
	public void Drop_ErrorPanelQuitsAfterDelay_DropAppLogsDropped()
	{
		Program.Confirm("al");
		// 2.5 seconds of frames after the click is under the 3 second delay that LoadScene gives
		// DropAppScript. One more second, 3.5 in all, is past it.
		Engine.Play(2.5f);
		Assert.False(Application.hasQuit);
		Engine.Play(1f);
		Assert.True(Application.hasQuit);
		new GameObject("Drop").AddComponent<Drop>().DropApp();
		Assert.EndsWith("Dropped" + Environment.NewLine, Logged());
	}

	[Fact]
	public void Share_LogsMenuShareEvent()
	{
		AndroidUtils.Share();
		Assert.Contains("menu / share", Logged());
	}
}
