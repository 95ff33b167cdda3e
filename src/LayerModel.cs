/*
 * Integer layer indices as const fields, so their values are copied into callers at compile time.
 */
using UnityEngine;

public class LayerModel
{
	public const int UI_LAYER = 13;
	
    public const int GAME_LAYER = 0;

    public const int DRAGABLE_LIST_LAYER = 12;

    public const int LINE_LAYER = 10;

    public const int COIN_LAYER = 8;
	
    public const int NGUI_LAYER = 5;
	
    public const int MENU_3D_LAYER = 11;
}
