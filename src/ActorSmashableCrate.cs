/// <summary>
/// Crate that scores and breaks when hit, as the barrel does, with its own sound.
/// </summary>
public class ActorSmashableCrate : ActorSmashableBarrel
{
	protected override AudioType smashAudio
	{
		get { return AudioType.CrateSmash; }
	}
}
