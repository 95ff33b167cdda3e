/*
 * Builds a mine-cart enemy from the pool that always gets the Banana projectile type, whatever
 * actorData.projectile holds, along with start and end local positions copied from bombData's
 * transforms.
 */
using UnityEngine;
using IoC;

public class EnemyMineCartFactory : IActorFactory {
    [Inject]
    public DifficultyModel difficultyModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyMineCart";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyMineCart enemyMineCart = go.GetComponent<EnemyMineCart>();
        enemyMineCart.enemyProjectileType = EnemyProjectileType.Banana;
        enemyMineCart.actorType = actorData.actorType;
        // These are copied as values at creation, so later moves of the start or end transform are
        // not seen by the cart.
        enemyMineCart.startPosition = actorData.bombData.startTransform.localPosition;
        enemyMineCart.endPosition = actorData.bombData.endTransform.localPosition;
        enemyMineCart.difficultyModel = difficultyModel;
        enemyMineCart.objectPoolName = objectPoolName;
        enemyMineCart.Init();

        return enemyMineCart;
    }
}
