/*
 * Hands the destroyed actor type to the model's destroyed-count bookkeeping.
 */
using Command;

public class ActorTypeDestroyedCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	public ActorType actorType { private get; set; }
	
	public void Execute()
	{
		model.EnumerateActorDestroyedCount(actorType);
	}
}
