using System;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
	public class RunJobsTests : SceneTest
	{
		readonly ITestOutputHelper output;

		public RunJobsTests(ITestOutputHelper output)
		{
			this.output = output;
		}

		[Fact]
		public void Start()
		{
			Load("GameScene");
			Step(120);
			foreach (Exception e in EngineHost.errors)
			{
				output.WriteLine(e.ToString());
			}
			NoErrors();
		}
	}
}
