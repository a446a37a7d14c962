namespace Prison.Alarm.Enums {
    /// <summary>
    /// What OnMajorAlarmChanged reports: nothing new, a new batch, or an alarm being finished.
    /// </summary>
    public enum ChangeType {
        None,
        NewAlarm,
        FinshAlarm
    }
}
