/*
 * Pools pop-up labels in one list per PopUpTextType, handing out the oldest label of a type first,
 * and keeps a separate flat list taken by index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopUpTextModel {

    private IList<InGamePopUpLabel> popUpLabels = new List<InGamePopUpLabel>();
    private Dictionary<PopUpTextType, List<InGamePopUpLabel>> popUpDic;

	/// <summary>
	/// Every enum value gets a list up front, so AddLabel, RemoveOldestLabel and RemoveLabel index
	/// the dictionary without a key check.
	/// </summary>
	public PopUpTextModel(){
        popUpDic = new Dictionary<PopUpTextType, List<InGamePopUpLabel>>(PopUpTextTypeEnumComparer.Instance);

		// For performance loop through all the enum types and put them into the dictionary above, that way we don't have to re-create lists every time
		var types = System.Enum.GetValues(typeof(PopUpTextType));

		foreach(PopUpTextType type in types){
			popUpDic[type] = new List<InGamePopUpLabel>();
		}
	}

	public void AddLabel(InGamePopUpLabel label, PopUpTextType type){
		popUpDic[type].Add(label);
	}

	public List<InGamePopUpLabel> GetPopUpTextTypes(PopUpTextType type){
		if(popUpDic.ContainsKey(type)){
			return popUpDic[type];
		}

		return null;
	}

    /// <summary>
    /// AddLabel appends, so index 0 is the oldest label; returns null when the type has none.
    /// </summary>
    public InGamePopUpLabel RemoveOldestLabel(PopUpTextType type)
    {
        if (popUpDic[type].Count > 0)
        {
            InGamePopUpLabel label = popUpDic[type][0];
            popUpDic[type].Remove(label);
            return label;
        }

        return null;
    }

	public void RemoveLabel(InGamePopUpLabel inGamePopUpLabel, PopUpTextType type){
		popUpDic[type].Remove(inGamePopUpLabel);
	}

    public void AddPopUpLabel(InGamePopUpLabel inGamePopUpLabel)
    {
        popUpLabels.Add(inGamePopUpLabel);
    }

    /// <summary>
    /// pos must be a valid index, or the list throws.
    /// </summary>
    public InGamePopUpLabel RemovePopUpLabelAt(int pos)
    {
        InGamePopUpLabel inGamePopUpLabel = popUpLabels[pos];
        popUpLabels.RemoveAt(pos);
        return inGamePopUpLabel;
    }
}
