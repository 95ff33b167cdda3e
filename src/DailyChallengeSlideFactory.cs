/*
 * Spawns a slide tile for the daily challenge. The piece comes from
 * DailyChallengeModel.GetDailyChallengeRandomSlidePiece, and its piece string serves as both the
 * pool key and the stored pool name. Before Init the tile receives the grid, area-generation and
 * daily-challenge models and the chosen piece.
 */
using UnityEngine;

public class DailyChallengeSlideFactory : IActorFactory
{
  [IoC.Inject]
  public TileGridModel tileGridModel { private get; set; }

  [IoC.Inject]
  public DailyChallengeModel dailyChallengeModel { private get; set; }

  [IoC.Inject]
  public IGenerateAreaModel generateAreaModel { private get; set; }

  public DailyChallengeSlideFactory(){}

  public IActor Create(ActorData actorData){ 
    DailyChallengePiece dailyChallengePiece = dailyChallengeModel.GetDailyChallengeRandomSlidePiece();

    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType(dailyChallengePiece.piece, false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorTileSlide actorTileSlide = actorObj.GetComponent<ActorTileSlide>();    
    actorTileSlide.actorType = actorData.actorType;
    actorTileSlide.dropCoin = true;
    actorTileSlide.coinOffset = Vector3.zero;
    actorTileSlide.tileGridModel = tileGridModel;
    actorTileSlide.generateAreaModel = generateAreaModel;
    actorTileSlide.dailyChallengeModel = dailyChallengeModel;
    // This uses the same piece string as the pool lookup, so the tile records the pool it was
    // taken from.
    actorTileSlide.objectPoolName = dailyChallengePiece.piece;
    actorTileSlide.dailyChallengePiece = dailyChallengePiece;
    actorTileSlide.Init();
    return actorTileSlide;
  }
}
