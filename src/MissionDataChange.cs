/// <summary>
/// Two cases for adding mission data: at start-up, or after a mission change.
/// </summary>
public enum MissionDataChange {
    START_UP_ADD_DATA,
    CHANGE_MISSION_ADD_DATA
}
