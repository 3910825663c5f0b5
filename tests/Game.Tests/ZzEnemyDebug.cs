using System.IO;
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class ZzEnemyDebug
{
	[Fact]
	public void Twice()
	{
		Host.Reset();
		GameStart.Boot();
		FileManager.getinstance().SelectGameProgress(0);
		SK_Game.getinstance().StartLevel();
		Host.Frames(5);
		Host.Reset();
		StringWriter w = new StringWriter();
		TextWriter old = System.Console.Error;
		System.Console.SetError(w);
		GameStart.Boot();
		System.Console.SetError(old);
		FileManager.getinstance().SelectGameProgress(0);
		SK_Game.getinstance().StartLevel();
		Assert.Equal("", w.ToString());
	}
}
