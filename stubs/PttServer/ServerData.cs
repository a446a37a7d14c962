// Stand-in for the push-to-talk dispatch server (not available here): its data file.
// A plain JSON file of departments (with sub-departments and their chat groups), static groups
// and users; loaded once, changes then live in memory only.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PttServer
{
    public class ServerData
    {
        public List<DepartmentData> Departments = new List<DepartmentData>();
        public List<GroupData> StaticGroups = new List<GroupData>();
        public List<UserData> Users = new List<UserData>();

        public static ServerData Load(string path)
        {
            return JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(path));
        }
    }

    public class DepartmentData
    {
        public uint Did;
        public string Name;
        public List<GroupData> ChatGroups = new List<GroupData>();
        public List<DepartmentData> SubDepartments = new List<DepartmentData>();
    }

    public class GroupData
    {
        public uint Gid;
        public string Name;
        /// <summary>Static membership; for a department's chat group, the users of that department and its sub-departments.</summary>
        public List<uint> Members = new List<uint>();
        /// <summary>ptt.Group.GroupType: 0 built-in (department), 1 static, 2 temporary.</summary>
        [JsonIgnore] public int Type;
        /// <summary>The uid holding the mic, 0 when free.</summary>
        [JsonIgnore] public uint MicHolder;
    }

    public class UserData
    {
        public uint Uid;
        public string Account;
        public string Password;
        public string Name;
        public uint Department;
        public int Role;
        public bool AudioEnabled = true;
        public bool LocationOn;
        public uint LocationPeriod;
        public uint DefaultGroup;
    }
}
