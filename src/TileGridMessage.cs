/*
 * Defines string identifiers for tile grid messages: placing objects at a given or random position
 * or with an exit switch, removing or moving them, clearing the whole grid, and marking grid
 * positions as in use.
 */
using UnityEngine;

public class TileGridMessage : object 
{
    public const string ADD_GAME_OBJECT_TO_TILE_GRID		= "ADD_GAME_OBJECT_TO_TILE_GRID";
	public const string ADD_TO_RANDOM_POSITION 				= "ADD_TO_RANDOM_POSITION";
	public const string ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH = "ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH";
	public const string ADD_EXIT_SWITCH = "ADD_EXIT_SWITCH";
	
	public const string REMOVE_GAME_OBJECT_FROM_TILE_GRID = "REMOVE_GAME_OBJECT_FROM_TILE_GRID";
	public const string REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW = "REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW";
	
	public const string REMOVE_ALL_ITEM_FROM_GRID = "REMOVE_ALL_ITEM_FROM_GRID";	
	
	public const string SET_GRID_POSITIONS_IN_USE = "SET_GRID_POSITIONS_IN_USE";
}
