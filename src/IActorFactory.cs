/// <summary>
/// Builds an actor from its ActorData and returns it as IActor.
/// </summary>
public interface IActorFactory
{
	IActor Create(ActorData actorData);
}
