/*
 * Fills the tile grid's interior with small coins worth 1 each, one per whole unit step, leaving
 * out the outer ring of the grid.
 */
using UnityEngine;

public class CoinAreaAddCoinsCommand : Command.ICommand
{
	[IoC.Inject]public TileGridModel model { private get; set; }

	public void Execute(){
		var xStart = model.startX+1;
		var xEnd = model.endX-1;
		var zStart = model.startZ+1;
		var zEnd = model.endZ-1;

		// Example: startX 0 and endX 4 give x = 1, 2, 3. With the same z range that makes 9 coins.
		for(float x=xStart; x<=xEnd; x++)
		{
			for(float z=zStart; z<=zEnd; z++)
			{
				Vector3 coinPosition = new Vector3(x, 0, z);
				CrateCoin(coinPosition);
			}			
		}
	}

	private void CrateCoin(Vector3 coinPosition)
	{
		CoinToCreate coinCreate = new CoinToCreate();
		coinCreate.pos = coinPosition;
		coinCreate.coinType = CoinType.Small;
		coinCreate.coinValue = 1;
		Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coinCreate);
	}
}
