/*
 * Adds three bomb prefab variants from the bombs folder to the object pool, four instances each.
 * Create's default count is also 4, so the explicit arguments change nothing.
 */
using UnityEngine;

public class AddBombsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/Enemies/Bombs/";

	public AddBombsToObjectPoolCommand() {}

	[IoC.Inject]
	public ObjectPoolModel model { private get; set; }

	public void Execute()
	{
		Create("Bomb", 4);
		Create("BombOrbit", 4);
		Create("BombTranslate", 4);
	}

	private void Create(string type, int count = 4)
	{
		ObjectPoolEntry entry;
		entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		model.AddObjectPoolEntry (entry);
	}
}
