/*
 * Awards destruction achievements for one actor type, reading running totals from the injected
 * ActorModel each time it runs. Execute checks the type's own count against two exact milestones,
 * 250 for the types handled in ActorsHit and 500 for those in EnemiesHit. It then sums the four
 * bomb types for a shared milestone when the destroyed actor is one of them. Every award goes out
 * as an AWARD_ACHIEVEMENT broadcast.
 */
using Command;

public class ActorDestroyedAchievement : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	public ActorType actorType{ private get; set; }
	
	public void Execute()
	{
		int count = model.GetActorTypeDestroyedCount(actorType);

		// The cases test equality, so an award is broadcast only on the run where the count is
		// exactly 250 or 500, and a type with no case in the helper gets nothing.
		switch (count)
		{
			case 250:
				ActorsHit();
				break;
			case 500:
				EnemiesHit();
				break;
		}

		//achievement does two different checks not only against the actor type
		if(actorType == ActorType.Bomb || actorType == ActorType.BombOnChain || actorType == ActorType.BombOrbit || actorType == ActorType.BombTranslate)
		{
			Bomb();
		}
	}

	private void ActorsHit()
	{
		switch (actorType)
		{
			case ActorType.ExploadableBarrel:
				Award(Achievements.ExploadableBarrel250);
				break;
			case ActorType.SmashableBarrel:
				Award(Achievements.SmashableBarrel250);
				break;
			case ActorType.Crate:
				Award(Achievements.Crate250);
				break;
			case ActorType.ShakingCactus:
				Award(Achievements.ShakingCactus250);
				break;
			case ActorType.Splat:
				Award(Achievements.BoomFruit250);
				break;
		}	
	}

	private void EnemiesHit()
	{
		switch (actorType)
		{
			case ActorType.Static:
				Award(Achievements.Lemurs500);
				break;
			case ActorType.StaticDoubleHit:
				Award(Achievements.Chimps500);
				break;
			case ActorType.Projectile:
				Award(Achievements.Orangutans500);
				break;
			case ActorType.ShieldBomb:
				Award(Achievements.LavaGorilla500);
				break;
			case ActorType.Shield:
				Award(Achievements.WoodenGorilla500);
				break;
			case ActorType.CoinCollector:
				Award(Achievements.CoinCollector500);
				break;
			case ActorType.TrapDoor:
				Award(Achievements.Baboon500);
				break;
			case ActorType.Mage:
				Award(Achievements.WitchDoctor500);
				break;
		}
	}

	private void Bomb()
	{
		int bomb = model.GetActorTypeDestroyedCount(ActorType.Bomb);
		int onChain = model.GetActorTypeDestroyedCount(ActorType.BombOnChain);
		int orbit = model.GetActorTypeDestroyedCount(ActorType.BombOrbit);
		int translate = model.GetActorTypeDestroyedCount(ActorType.BombTranslate);
		
		// Any mix of bomb types counts toward the shared milestone, e.g. 100 + 50 + 60 + 40 = 250
		// broadcasts the award.
		int total = bomb + onChain + orbit + translate;
		
		if(total == 250)
		{
			Award(Achievements.LavaBombs250);	
		}
	}

	private void Award(string type)
	{
		Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT, type);
	}
}
