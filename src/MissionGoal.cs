/*
 * Serializable data naming one mission goal, its subject types and an amount.
 */
using System;

[Serializable]
public class MissionGoal
{
    public MissionTypes goal;
    public ActorType actorType;
    public InGamePowerUpType powerUpType;
    public int amount;

    public MissionGoal()
    {
    }
}
