using System;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
namespace Game.Tests
{
	public class SmokeTmpTests : SceneTest
	{
		readonly ITestOutputHelper output;
		public SmokeTmpTests(ITestOutputHelper output) { this.output = output; }
		[Theory]
		[InlineData("TitleScene")]
		[InlineData("MenuScene")]
		[InlineData("GameScene")]
		[InlineData("GameLoadingScene")]
		public void Scene(string name)
		{
			Load(name);
			Step(60);
			foreach (Exception e in EngineHost.errors) output.WriteLine(e.ToString().Split('\n')[0] + " | " + string.Join(" ", e.ToString().Split('\n'), 1, Math.Min(4, e.ToString().Split('\n').Length - 1)));
			NoErrors();
		}
	}
}
