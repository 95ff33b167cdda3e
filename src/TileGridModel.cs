/*
 * Models a 9-by-6 board of tiles keyed by x from -4 to 4 and z from -3 to 2. Each tile records
 * whether it is in use, which object sits there, whether it holds an exit switch and whether
 * throwing is allowed. Objects are placed and removed by their local position, so those positions
 * must be whole grid values. Placement helpers pick random free tiles, and query methods report
 * validity, occupancy and exit-switch state for any coordinates.
 */
using UnityEngine;
using System.Collections.Generic;

public class TileGridModel {

	/// <summary>
	/// The outer key is x and the inner key is z. Float keys match only exact values, so a local
	/// position of 1.0001 finds no tile.
	/// </summary>
	private Dictionary<float, Dictionary<float, TileGridInfo>> tileGrid;
	
	// Tile Grid Data
	public float startX = -4, endX = 4;
	public float startZ = -3, endZ = 2;
	
	public TileGridModel(){
		tileGrid = new Dictionary<float, Dictionary<float, TileGridInfo>>();
		CreateTileGrid();
	}

	// Creates a grid to represent the map this
    // makes it easier to keep track of which positions are free and which ones are not
	private void CreateTileGrid(){
		
		for (float i = startX; i <= endX; i++) {
			for (float j = startZ; j <= endZ; j++) {
				var tileGridInfo = new TileGridInfo();
				tileGridInfo.inUse = false;
                // Rows z = -3 and -2 get false; rows z = -1 to 2 get true.
                tileGridInfo.throwProjectile = j < -1 ? false : true; // we dont want our guys to throw stuff near the bottom edge of the grid

				if(!tileGrid.ContainsKey(i)){
					tileGrid[i] = new Dictionary<float, TileGridInfo>();
				}

				tileGrid[i][j] = tileGridInfo;
			}
		}
	}
	
	public Dictionary<float, Dictionary<float, TileGridInfo>> GetTileGrid(){
		return tileGrid;
	}
	
	
	// Removes any gameobject from the grid at the objects current x and z position
	public void RemoveItemFromGrid(GameObject gameObject){
		
		// Off-grid positions are ignored here, while the add methods throw KeyNotFoundException
		// for them.
		var xPos = gameObject.transform.localPosition.x;
		var zPos = gameObject.transform.localPosition.z;
		
		if(tileGrid.ContainsKey(xPos) && tileGrid[xPos].ContainsKey(zPos)){
			var tileGridInfo = tileGrid[xPos][zPos];
			tileGridInfo.gameObject = null;
			tileGridInfo.inUse = false;
			tileGridInfo.exitSwitch = false;
			tileGrid[xPos][zPos] = tileGridInfo;
		}
	}
	
	/// <summary>
	/// Only inUse is reset; each stored gameObject and exitSwitch flag keeps its value.
	/// </summary>
	public void RemoveAllItemsFromGrid(){
		for (float i = startX; i <= endX; i++) {
			for (float j = startZ; j <= endZ; j++) {
				var tileGridInfo = tileGrid[i][j];
				tileGridInfo.inUse = false;
				tileGrid[i][j] = tileGridInfo;
			}
		}
	}
	
	// Functions
	public void AddItemToGrid(GameObject gameObject){
		// Throws KeyNotFoundException when the object's position is not a grid tile. Any previous
		// occupant is overwritten without a check.
		var gamObjX = gameObject.transform.localPosition.x;
		var gamObjZ = gameObject.transform.localPosition.z;
		var tileGridInfo = tileGrid[gamObjX][gamObjZ];
		tileGridInfo.gameObject = gameObject;
		tileGridInfo.inUse = true;
		tileGrid[gamObjX][gamObjZ] = tileGridInfo;
	}

	public void AddItemToRandomPosition(GameObject gameObject){
		if(!HasFreeTile()){
			return;
		}
		// Random.Range with ints excludes the upper bound, so x runs -4 to 4 and z runs -3 to 2,
		// matching the grid.
		var x = Random.Range(-4, 5);
		var z = Random.Range(-3, 3);
		float floatX = x;
		float floatZ = z;

		if(tileGrid[floatX][floatZ].inUse){
			// Retries by recursion until a free tile is found; a completely full grid returns
			// early above.
			AddItemToRandomPosition(gameObject); // keep going until we find an unoccupied spot
		}else{
			// Keeps the object's height and snaps x and z to the chosen tile before recording it.
			var y = gameObject.transform.localPosition.y;
			gameObject.transform.localPosition = new Vector3(floatX, y, floatZ);
			AddItemToGrid(gameObject);
		}

	}

    // Random position
	public Vector3 GetRandomyEmptyPosition()
	{
		// Picks a tile without checking that any tile is free, so it needs at least one free tile
		// to finish. It does not mark the tile used, so two calls may return the same tile until
		// an object is added there.
		var x = Random.Range(-4, 5);
		var z = Random.Range(-3, 3);
		float floatX = x;
		float floatZ = z;
		
		if(tileGrid[floatX][floatZ].inUse){
			return GetRandomyEmptyPosition(); // keep going until we find an unoccupied spot
		}
		
		return new Vector3(floatX, 0f, floatZ);
	}
	
	public void AddItemToGridDestroyExitSwitch(GameObject gameObject){
		var gamObjX = gameObject.transform.localPosition.x;
		var gamObjZ = gameObject.transform.localPosition.z;
		var tileGridInfo = tileGrid[gamObjX][gamObjZ];
		
		// Acts only on a tile holding an exit switch. The occupant's IActor is destroyed and the
		// new object takes the tile, with exitSwitch left true. On any other tile, nothing is
		// recorded.
		if(tileGridInfo.exitSwitch){
			var destroyableActorWrapper = tileGridInfo.gameObject.GetComponent(typeof(IActor)) as IActor;
			destroyableActorWrapper.DestroyActor();
			tileGridInfo.gameObject = gameObject;
			tileGridInfo.inUse = true;
			tileGrid[gamObjX][gamObjZ] = tileGridInfo;
		}
	}
	
	public void AddExitSwitchToGrid( GameObject gameObject ){
		var gamObjX = gameObject.transform.localPosition.x;
		var gamObjZ = gameObject.transform.localPosition.z;
		var tileGridInfo = tileGrid[gamObjX][gamObjZ];
		tileGridInfo.gameObject = gameObject;
		tileGridInfo.inUse = true;
		tileGridInfo.exitSwitch = true;
		tileGrid[gamObjX][gamObjZ] = tileGridInfo;
	}
	
	/// <summary>
	/// Marks tiles used without storing an object; each position must be an exact grid tile, or the
	/// lookup throws.
	/// </summary>
	public void SetGridPositionInUse(Vector3[] positions){
		for(var i = 0; i < positions.Length; i++){
			var pos = positions[i];
			var tileGridInfo = tileGrid[pos.x][pos.z];
			tileGridInfo.inUse = true;
			tileGrid[pos.x][pos.z] = tileGridInfo;
		}
	}
	
	public void MoveObjetIntoRandomPosition(GameObject gameObject){
		// Freeing the current tile first lets the object land on its own tile again.
		RemoveItemFromGrid(gameObject);
		AddItemToRandomPosition(gameObject);
	}
	
	
	public bool CanThrowProjectile(GameObject gameObject) {
		return true;
	}
	
	/// <summary>
	/// This check and the two below return false for coordinates outside the grid instead of
	/// throwing.
	/// </summary>
	public bool IsValidTile(float x, float z)
	{
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z))
		{
			return true;
		}
		
		return false;
	}
	
	
	public bool IsTileInUse(float x, float z)
	{
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z))
		{
			if(tileGrid[x][z].inUse)
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool IsExitSwitch(float x, float z)
	{
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z))
		{
			if(tileGrid[x][z].exitSwitch)
			{
				return true;
			}
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Stops at the first free tile and scans at most all 54.
	/// </summary>
	private bool HasFreeTile(){
		for (float i = startX; i <= endX; i++) {
			for (float j = startZ; j <= endZ; j++) {
				if(!tileGrid[i][j].inUse){
					return true;
				}
			}
		}
		return false;
	}
	
	// DEBUG
	private void LogGrid(){
		// Prints inUse as six lines, from z = 2 down to z = -3, each running from x = -4 to 4.
		Debug.Log(tileGrid[-4][2].inUse + " " + tileGrid[-3][2].inUse + " " + tileGrid[-2][2].inUse + " " + tileGrid[-1][2].inUse + " " + tileGrid[0][2].inUse + " " + tileGrid[1][2].inUse + " " + tileGrid[2][2].inUse + " " + tileGrid[3][2].inUse + " " + tileGrid[4][2].inUse + " \n" +
				  tileGrid[-4][1].inUse + " " + tileGrid[-3][1].inUse + " " + tileGrid[-2][1].inUse + " " + tileGrid[-1][1].inUse + " " + tileGrid[0][1].inUse + " " + tileGrid[1][1].inUse + " " + tileGrid[2][1].inUse + " " + tileGrid[3][1].inUse + " " + tileGrid[4][1].inUse + " \n" +
				  tileGrid[-4][0].inUse + " " + tileGrid[-3][0].inUse + " " + tileGrid[-2][0].inUse + " " + tileGrid[-1][0].inUse + " " + tileGrid[0][0].inUse + " " + tileGrid[1][0].inUse + " " + tileGrid[2][0].inUse + " " + tileGrid[3][0].inUse + " " + tileGrid[4][0].inUse + " \n" +
				  tileGrid[-4][-1].inUse + " " + tileGrid[-3][-1].inUse + " " + tileGrid[-2][-1].inUse + " " + tileGrid[-1][-1].inUse + " " + tileGrid[0][-1].inUse + " " + tileGrid[1][-1].inUse + " " + tileGrid[2][-1].inUse + " " + tileGrid[3][-1].inUse + " " + tileGrid[4][-1].inUse + " \n" +
				  tileGrid[-4][-2].inUse + " " + tileGrid[-3][-2].inUse + " " + tileGrid[-2][-2].inUse + " " + tileGrid[-1][-2].inUse + " " + tileGrid[0][-2].inUse + " " + tileGrid[1][-2].inUse + " " + tileGrid[2][-2].inUse + " " + tileGrid[3][-2].inUse + " " + tileGrid[4][-2].inUse + " \n" +
				  tileGrid[-4][-3].inUse + " " + tileGrid[-3][-3].inUse + " " + tileGrid[-2][-3].inUse + " " + tileGrid[-1][-3].inUse + " " + tileGrid[0][-3].inUse + " " + tileGrid[1][-3].inUse + " " + tileGrid[2][-3].inUse + " " + tileGrid[3][-3].inUse + " " + tileGrid[4][-3].inUse);
	}
}
