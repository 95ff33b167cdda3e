/*
 * Shows either a tick or a value for one mission goal, selected by its goal index. It refreshes
 * from MissionModel on start and on each MISSION_DATA_SET broadcast. It switches to the tick when
 * MISSION_GOAL_COMPLETE names its goal.
 */
using System.Collections;

using IoC;

using UnityEngine;

namespace View.MenuScreen
{
    public class MissionGoalTickView : MonoBehaviour
    {
        public int goal;
        public GameObject goalTick;
        public GameObject goalValue;

        bool complete;

        [Inject]
        public MissionModel missionModel { private get; set; }

        public void Start()
        {
            MonoInjection.Inject(this);
            Listeners();
        }

        private void Listeners()
        {
            Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", MissionGoalComplete);
            Messenger.AddListener("MISSION_DATA_SET", MissionDataSet);
            MissionDataSet();
        }

        private void MissionDataSet()
        {
            Coroutiner.StartCoroutine(SetMissionData());
        }

        IEnumerator SetMissionData()
        {
            // The model is read only after the current frame ends, through a coroutine started on
            // Coroutiner rather than on this object.
            yield return new WaitForEndOfFrame();
            
            if (MissionData.GetMissionGoals() != null)
            {
                complete = missionModel.GetMissionGoalComplete(goal);
                int position = missionModel.missionSetPosition;
                // Once missionSetPosition reaches the goal count, every goal shows as ticked
                // whatever its own completion; for example, position 3 with 3 goals takes the else
                // branch.
                if (position < MissionData.GetMissionGoals().Count)
                {
                    UpdateSkipTick(goal);
                }
                else
                {
                    goalTick.SetActive(true);
                    goalValue.SetActive(false);
                }
            }
            
        }

        private void MissionGoalComplete(int currentGoal)
        {
            if (currentGoal == goal)
            {
                complete = true;
            }
            // Other goal numbers are passed through but ignored inside UpdateSkipTick, which acts
            // only on this view's own goal.
            UpdateSkipTick(currentGoal);
        }

        private void UpdateSkipTick(int currentGoal)
        {
            if (currentGoal == goal)
            {
                if (complete)
                {
                    goalTick.SetActive(true);
                    goalValue.SetActive(false);
                }
                else
                {
                    goalTick.SetActive(false);
                    goalValue.SetActive(true);
                }
            }
        }
    }
}
