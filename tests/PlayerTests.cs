/*
 * Each test builds a fresh scene, drives it frame by frame with typed lines, and checks the count
 * text that Player.Frame returns, or that the end line sets Application.isQuitting.
 */
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the program as it joins itself, through Player.Build and Player.Frame.
/// </summary>
public class PlayerTests
{
	[Fact]
	public void KeywordPlaysAndCounts()
	{
		GameObject[] scene = Player.Build();
		Assert.Null(Player.Frame(scene, "うまいよ"));
		Assert.Null(Player.Frame(scene, ""));
		Assert.Equal("1", Player.Frame(scene, "うまい"));
	}

	[Fact]
	public void ListeningPausesTwoSecondsAfterPlay()
	{
		GameObject[] scene = Player.Build();
		Assert.Equal("1", Player.Frame(scene, "うまい"));
		Assert.Equal("1", Player.Frame(scene, "うまい"));
		// Waits 2.1 seconds, longer than the two-second pause in the test's name, so that the next
		// phrase counts.
		Thread.Sleep(2100);
		Assert.Equal("2", Player.Frame(scene, "まいうー"));
	}

	[Fact]
	public void EndButtonQuits()
	{
		Player.Frame(Player.Build(), "end");
		Assert.True(Application.isQuitting);
	}
}
