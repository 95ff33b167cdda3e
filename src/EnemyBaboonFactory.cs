/*
 * Builds a baboon enemy from the pool around the generic EnemyStatic component, with coin dropping
 * on and a zero coin offset.
 */
using UnityEngine;

public class EnemyBaboonFactory : IActorFactory {

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyBaboon";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        // Set after the parent, so the position is taken relative to actorData.parent.
        go.transform.localPosition = actorData.position;

        EnemyStatic enemyStatic = go.GetComponent<EnemyStatic>();
        enemyStatic.actorType = actorData.actorType;
        enemyStatic.dropCoin = true;
        enemyStatic.coinOffset = Vector3.zero;
        enemyStatic.objectPoolName = objectPoolName;
        enemyStatic.Init();

        return enemyStatic;
    }
}
