/*
 * Wraps one MajorAlarm record as event data, so any handler of such an event receives the whole
 * alarm record.
 */
#region

using System;

#endregion

namespace Prison.Alarm.Args {
    public class MajorAlarmEventArgs : EventArgs {
        private MajorAlarm _alarmInfo;
        public MajorAlarmEventArgs(MajorAlarm alarmInfo) {
            AlarmInfo = alarmInfo;
        }

        public MajorAlarm AlarmInfo {
            get => _alarmInfo;
            set => _alarmInfo = value;
        }
    }
}
