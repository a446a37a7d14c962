/*
 * Declares the handler signatures for ucMajorAlarm's events: a change with its kind and count,
 * opening an alarm's talk groups, completion, an error message and a search starting.
 */
#region
using System;
using Prison.Alarm.Args;
using Prison.Alarm.Enums;
#endregion

namespace Prison.Alarm {
    /// <summary>
    /// The events of ucMajorAlarm; sender is the control.
    /// </summary>
    public delegate void MajorAlarmChangedHandler(object sender, ChangeType type, int count);

    /// <summary>
    /// FormMain handles this by turning DDCenter to the first known group in g.Groups.
    /// </summary>
    public delegate void MajorAlarmOpenGroupHandler(object sender, MajorAlarmEventArgs e, GroupTalkEventArgs g);

    public delegate void MajorAlarmCompletedHandler(object sender, MajorAlarmEventArgs e);

    public delegate void MajorAlarmErrorHandler(object sender, string message);

    public delegate void MajorAlarmSearchingHandler(object sender, EventArgs e);
}
