/*
 * Turns the three goals of the current mission set into mission commands and re-runs them to track
 * progress. SetCurrentMissionGoals builds one command per goal slot (0, 1, 2), executes each once,
 * and keeps them in fields. CheckMissionGoalProgress later re-executes each stored command,
 * skipping slots that are complete or have no command. Both paths share the three fields, so a
 * check acts on the goals set most recently, and a check before any set does nothing.
 */
using Command;
using UnityEngine;

public class MissionGoalCommandFactory
{
  /// <summary>
  /// One command per goal slot; a slot holds null when its goal type has no case.
  /// </summary>
  private IMissionCommand missionGoal1, missionGoal2, missionGoal3;

  [IoC.Inject]
  public ICommandFactory commandFactory { private get; set; }

  [IoC.Inject]
  public MissionModel missionModel { private get; set; }

  public MissionGoalCommandFactory(){}

  public void SetCurrentMissionGoals(MissionGoals missionGoals){
    missionGoal1 = missionGoal2 = missionGoal3 = null;

    missionGoal1 = MissionGoal(missionGoals.firstGoal, 0);
    missionGoal2 = MissionGoal(missionGoals.secondGoal, 1);
    missionGoal3 = MissionGoal(missionGoals.thridGoal, 2);

    // This is set after the new goals have been built and executed.
    missionModel.missionDataChange = MissionDataChange.CHANGE_MISSION_ADD_DATA;
  }

  /// <summary>
  /// The command class is picked from missionGoal.goal. For example, an ActorType goal with
  /// actorType Crate and amount 10 in slot 1 yields an ActorTypeCommand with actorType Crate,
  /// amount 10 and goal 1, which is executed once and then returned.
  /// </summary>
  private IMissionCommand MissionGoal(MissionGoal missionGoal, int goal){
    IMissionCommand missionCommand = null;
    switch(missionGoal.goal){
      case MissionTypes.ClearAreasInSession:
        missionCommand = commandFactory.Build<ClearAreasInSessionCommand>();
        break;
      case MissionTypes.ClearAreas:
        missionCommand = commandFactory.Build<ClearAreasCommand>();
        break;
      case MissionTypes.MaxComboInSession:
        missionCommand = commandFactory.Build<MaxComboInSessionCommand>();
        break;
      case MissionTypes.MaxCombo:
        missionCommand = commandFactory.Build<MaxComboCommand>();
        break;
      case MissionTypes.CollectCoinsInSession:
        missionCommand = commandFactory.Build<CollectCoinsInSessionCommand>();
        break;
      case MissionTypes.CollectCoins:
        missionCommand = commandFactory.Build<CollectCoinsCommand>();
        break;
      case MissionTypes.SpendCoins:
        missionCommand = commandFactory.Build<SpendCoinsCommand>();
        break;
      case MissionTypes.ScoreInSession:
        missionCommand = commandFactory.Build<ScoreInSessionCommand>();
        break;
      case MissionTypes.Score:
        missionCommand = commandFactory.Build<ScoreCommand>();
        break;
      // Actor-type and power-up goals need the target type copied onto the concrete command, hence
      // the cast after Build.
      case MissionTypes.ActorTypeInSession:
        missionCommand = commandFactory.Build<ActorTypeInSessionCommand>();
        ((ActorTypeInSessionCommand)missionCommand).actorType = missionGoal.actorType;
        break;
      case MissionTypes.ActorType:
        missionCommand = commandFactory.Build<ActorTypeCommand>();
        ((ActorTypeCommand)missionCommand).actorType = missionGoal.actorType;
        break;
      case MissionTypes.PowerUp:
        missionCommand = commandFactory.Build<PowerUpCollectedMissionCommand>();
        ((PowerUpCollectedMissionCommand)missionCommand).powerUpType = missionGoal.powerUpType;
        break;
      case MissionTypes.PowerUpInSession:
        missionCommand = commandFactory.Build<PowerUpCollectedInSessionMissionCommand>();
        ((PowerUpCollectedInSessionMissionCommand)missionCommand).powerUpType = missionGoal.powerUpType;
        break;
       case MissionTypes.MysteryBoxPurchased:
        missionCommand = commandFactory.Build<MysteryBoxMissionCommand>();
        break;      
    }

    // A goal type with no case leaves the command null, so it is neither configured nor executed,
    // and null is stored for that slot.
    if(missionCommand != null){
      missionCommand.amount = missionGoal.amount;
      missionCommand.goal = goal;
      missionCommand.Execute();
    }

    return missionCommand;
  }

  public void CheckMissionGoalProgress(){
    CheckMissionGoal(0, missionGoal1);
    CheckMissionGoal(1, missionGoal2);
    CheckMissionGoal(2, missionGoal3);
  }

  private void CheckMissionGoal(int goal, IMissionCommand missionCommand){
    // A slot is re-run only while the mission set position is inside the list from
    // MissionData.GetMissionGoals and that goal is not yet complete.
    int missionSetPosition = missionModel.missionSetPosition;

    if(MissionData.GetMissionGoals() != null){
      if(missionSetPosition < MissionData.GetMissionGoals().Count){
        if(!missionModel.GetMissionGoalComplete(goal)){
          if(missionCommand != null){
            missionCommand.Execute();
          }
        }
      }
    }
  }
}  
