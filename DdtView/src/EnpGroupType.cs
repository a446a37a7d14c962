namespace DdtView
{
    /// <summary>
    /// 组类型，取值同 GroupEntity.Type / MsgGroup.type（0 内置部门组，1 静态组）
    /// </summary>
    public enum EnpGroupType
    {
        DepartmentGroup = 0,
        StaticGroup = 1
    }
}
