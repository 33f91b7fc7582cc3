using System.Linq;
using Muneris.AppEvent;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game in the example's scene and drives it with the example's lines.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Game.P1Index = Game.P2Index = 0;
		AppEvents.Reported.Clear();
		VirtualStore.Requested.Clear();
		Muneris.Muneris.Cargo = null;
	}

	protected static void Build(GameModes mode = GameModes.Arcade, string language = null)
	{
		ExampleScene.Build(mode, language);
	}

	protected static void Read(params string[] lines)
	{
		foreach (string line in lines)
			ExampleScene.Read(line);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	protected static string Label(string name)
	{
		return Get<UILabel>(name).text;
	}

	protected static string LastSound()
	{
		return Get<AudioSource>("HeroTime").played.Last().name;
	}
}
