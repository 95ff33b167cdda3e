/*
 * Relays tile-grid events to the injected TileGridModel. Each event has one handler, which passes
 * its argument straight to a model method and does no checks of its own. This class keeps no grid
 * state itself.
 */
using UnityEngine;
using IoC;

public class TileGridController : IInitialize
{
	[Inject]
	public TileGridModel model{private get;set;}

	//dependency injection
	public void OnInject()
	{
		Messenger.AddListener<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID",AddGameObjetToTileGrid);
		Messenger.AddListener<GameObject>("ADD_TO_RANDOM_POSITION",AddItemToRandomPosition);
		Messenger.AddListener<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH",AddItemToGridDestroyExitSwitch);
		Messenger.AddListener<GameObject>("ADD_EXIT_SWITCH",AddExitSwitch);
		// This is the only event that carries positions rather than a GameObject. The array goes
		// to the model unchanged.
		Messenger.AddListener<Vector3[]>("SET_GRID_POSITIONS_IN_USE",SetGridPositionInUse);
		Messenger.AddListener<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID",RemoveGameObjetFromTileGrid);
		// REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW is handled by calling the model's
		// MoveObjetIntoRandomPosition; the event name and the method name differ.
		Messenger.AddListener<GameObject>("REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW",RemoveFromPreviousPositionAddToNew);
		Messenger.AddListener("REMOVE_ALL_ITEM_FROM_GRID",RemoveAllItemsFromGrid);
	}

	private void AddGameObjetToTileGrid(GameObject gameObject)
	{
		model.AddItemToGrid(gameObject);
	}

	private void AddItemToRandomPosition(GameObject gameOject)
	{
		model.AddItemToRandomPosition(gameOject);
	}
	
	private void AddItemToGridDestroyExitSwitch(GameObject gameObject)
	{
		model.AddItemToGridDestroyExitSwitch(gameObject);
	}
	
	private void AddExitSwitch(GameObject gameObject)
	{
		model.AddExitSwitchToGrid(gameObject);
	}

	private void SetGridPositionInUse(Vector3[] positions)
	{
		model.SetGridPositionInUse(positions);
	}
	
	private void RemoveGameObjetFromTileGrid(GameObject gameObject)
	{
		model.RemoveItemFromGrid(gameObject);
	}

	private void RemoveFromPreviousPositionAddToNew(GameObject gameObject)
	{
		model.MoveObjetIntoRandomPosition(gameObject);
	}
	
	private void RemoveAllItemsFromGrid()
	{
		model.RemoveAllItemsFromGrid();
	}
}
