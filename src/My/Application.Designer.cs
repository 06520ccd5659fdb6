using System;
using System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;

namespace DoubleTool.My
{
    internal class MyApplication : WindowsFormsApplicationBase
    {

        [DebuggerStepThrough()]
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        [DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            MainForm = new global::DoubleTool.Form2();
        }

        [STAThread()]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }
    }
}
