#region

using System;

#endregion

namespace Prison.Alarm.Args {
    /// <summary>
    /// The talk-group ids of a guard, as the service's GetWorks returns them.
    /// </summary>
    public class GroupTalkEventArgs : EventArgs {
        private int[] _groups;
        public GroupTalkEventArgs(int[] groups) {
            Groups = groups;
        }

        public int[] Groups {
            get => _groups;
            set => _groups = value;
        }
    }
}
