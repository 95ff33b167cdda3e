using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
	public class MenuJobsTests : SceneTest
	{
		readonly ITestOutputHelper output;
		public MenuJobsTests(ITestOutputHelper output) { this.output = output; }

		[Fact]
		public void Scratch()
		{
			Host.Scenes.Build("Nothing");
			GameObject g = (GameObject)Resources.Load("Prefabs/Audio/Music/MenuMusic");
			output.WriteLine("src " + (g.GetComponent<AudioSource>() != null));
			GameObject c = (GameObject)Object.Instantiate(g);
			output.WriteLine("clone " + (c.GetComponent<AudioSource>() != null));
		}
	}
}
