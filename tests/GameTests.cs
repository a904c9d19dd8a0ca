/*
 * Drives a fresh Game through frames of typed input and checks its status line and the components
 * it exposes. xUnit builds a new GameTests, and so a new Game, for each test, but Input, Cursor
 * and Time are static and shared.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	Game game = new();

	string After(params string[] lines)
	{
		foreach (string line in lines) {
			game.Frame(line);
		}
		return game.Status();
	}

	[Fact]
	public void CoinsTurnTakeTheirColourAndSendThePlayerOn()
	{
		Assert.EndsWith("coin turned 0.4", After(""));
		Assert.Equal(0.8f, game.coin.GetComponent<Renderer>().material.color.g);
		Assert.StartsWith("player (-76, 0, -36) | Level: 1", After("coin"));
		Assert.StartsWith("player (-75, -3, -101) | Level: 2", After("coin2"));
	}

	[Fact]
	public void LevelShowsTheScore()
	{
		game.score.GetComponent<Text>().text = "7";
		Assert.Contains(" | Level: 7 | ", After(""));
	}

	[Fact]
	public void ScoreIsLogged()
	{
		StringWriter log = new();
		// The stub's print writes to Console, so this captures what the scripts log; After writes
		// no status itself.
		Console.SetOut(log);
		After("coin");
		Assert.Equal("1", log.ToString().Trim());
	}

	[Fact]
	public void EscapeOpensAndClosesThePauseMenuWithTheCursor()
	{
		Assert.Contains("menu open | cursor shown", After("escape"));
		Assert.Contains("menu closed | cursor hidden", After("escape"));
	}

	[Fact]
	public void RestartAnswersOnlyWhileTheMenuIsOpenAndResetsTheLevel()
	{
		// Without escape the menu stays inactive, so restart does nothing and the coin's move
		// stands.
		Assert.StartsWith("player (-76, 0, -36)", After("k coin", "restart"));
		Assert.StartsWith("player (2, 0.8, -1) | Level: 0 | menu open | cursor shown | tutorial shown", After("escape", "restart"));
		Assert.Contains("Level: 1", After("coin"));
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		After("escape", "quit");
		Assert.True(game.ended);
	}

	[Fact]
	public void KHidesTheTutorialUntilRestart()
	{
		Assert.Contains("tutorial hidden", After("k", ""));
	}
}
