/*
 * Holds one alarm as a plain data record: alarm id, guard id, name and phone, group id and name,
 * and a time. Every property reads and writes its backing field directly, with no checks.
 */
#region
using System;
#endregion

namespace Prison.Alarm {
    /// <summary>
    /// Serializable makes the private fields the serialized shape, so renaming them changes that
    /// shape.
    /// </summary>
    [Serializable]
    public class MajorAlarm {
        private int _alarmId;

        public int AlarmID {
            get => _alarmId;
            set => _alarmId = value;
        }

        private int _guardId;

        public int GuardID {
            get => _guardId;
            set => _guardId = value;
        }

        private string _guardName;

        public string GuardName {
            get => _guardName;
            set => _guardName = value;
        }

        private string _guardPhoneNum;

        public string GuardPhoneNum {
            get => _guardPhoneNum;
            set => _guardPhoneNum = value;
        }

        private int _groupId;

        public int GroupID {
            get => _groupId;
            set => _groupId = value;
        }

        private string _groupName;

        public string GroupName {
            get => _groupName;
            set => _groupName = value;
        }

        private string _alarmTime;

        /// <summary>
        /// The time is kept as text, so nothing here parses or checks its format.
        /// </summary>
        public string AlarmTime {
            get => _alarmTime;
            set => _alarmTime = value;
        }
    }
}
