/*
 * Holds the difficulty level as an in-memory integer that starts at 1.
 */
using UnityEngine;
using IoC;

public class DifficultyModel {

    public int difficulty = 1;

    public DifficultyModel()
    {
		
	}
}
