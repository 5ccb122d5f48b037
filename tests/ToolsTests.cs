/*
 * Checks that randomInt can return both bounds and that checkInternet follows "net off" and "net
 * on".
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The project's helpers the game rests on: random picks and the connection check.</summary>
public class ToolsTests
{
	[Fact]
	public void RandomInt_IncludesBothEnds()
	{
		// A fixed seed makes the draws repeat on each run.
		Random.InitState(1);
		int[] coin = Enumerable.Range(0, 200).Select(i => lorravelTools.randomInt(1, 2)).ToArray();
		// Exactly 1 and 2 must appear, so the upper bound is inclusive.
		Assert.Equal(new[] { 1, 2 }, coin.Distinct().OrderBy(v => v));
		int[] profile = Enumerable.Range(0, 500).Select(i => lorravelTools.randomInt(0, 6)).ToArray();
		Assert.Equal(Enumerable.Range(0, 7), profile.Distinct().OrderBy(v => v));
	}

	[Fact]
	public void CheckInternet_FollowsTheConnection()
	{
		Play.Do("net off");
		Assert.False(lorravelTools.checkInternet());
		Play.Do("net on");
		Assert.True(lorravelTools.checkInternet());
	}
}
