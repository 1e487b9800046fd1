namespace 包装打标系统
{
    /// <summary>
    /// The operator signed in to this program. Program.Main sets both fields at start; screens
    /// write them as create_by and pass them as @zf_by.
    /// </summary>
    public class SysComm
    {
        public static string sys_uid = "";
        public static string sys_Name = "";
    }
}
