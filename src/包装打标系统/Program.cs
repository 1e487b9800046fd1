using System;
using System.Windows.Forms;

namespace 包装打标系统
{
    static class Program
    {
        /// <summary>
        /// Signs in the operator from the Windows account, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SysComm.sys_uid = Environment.UserName;
            SysComm.sys_Name = Environment.UserName;
            Application.Run(new MainForm());
        }
    }
}
