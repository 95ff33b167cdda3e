/*
 * Reports the combo count gathered by the combo model. Any count above 1 is broadcast as a
 * successful combo and picks a sound tier, and the count is reset at the end of the frame.
 */
using UnityEngine;
using IoC;
using Command;
using System.Collections;

public class ComboHandlerCommand : ICommand
{
    public ComboHandlerCommand ()
    {
    }

    [ Inject ]
    public ComboModel comboModel { private get; set;}

    public void Execute ()
    {
        int amount = comboModel.GetComboAmount ();
        if (amount > 1) {
            Messenger.Broadcast<int> ("SUCCESSFUL_COMBO", amount);

            // Counts 2–3 play Combo1, 4–5 play Combo2 and 6 plays Combo3. Counts above 6 are still
            // broadcast but play no combo sound.
            switch (amount) {
            case 2:
            case 3:
                Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.Combo1);
                break;
            case 4:
            case 5:
                Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.Combo2);
                break;
            case 6:
                Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.Combo3);
                break;
            }
        }
        Coroutiner.StartCoroutine (ResetComboModel ());
    }

    private IEnumerator ResetComboModel ()
    {
        // The reset waits until the end of the frame instead of running at once, so the count
        // stays readable for the rest of this frame.
        yield return new WaitForEndOfFrame ();
        comboModel.ResetCombo ();
    }
}
