/*
 * Raises the difficulty by one two seconds after Execute, then broadcasts INCREASE_DIFFICULTY so
 * listeners read the new value.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections;

public class IncreaseDifficultyCommand : ICommand
{
    public IncreaseDifficultyCommand ()
    {
    }

    [ Inject ]
    public DifficultyModel difficultyModel { private get; set;}

    public void Execute ()
    {
        Coroutiner.StartCoroutine (IncreaseDifficulty ());
    }

    private IEnumerator IncreaseDifficulty ()
    {
        yield return new WaitForSeconds (2f);
        difficultyModel.difficulty++;
        Messenger.Broadcast ("INCREASE_DIFFICULTY");
    }
}
