/*
 * Holds one MyApplication instance, created with the class, and hands it out through the read-only
 * Application property, so every caller shares that object.
 */
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace DoubleTool.My
{
    [HideModuleName()]
    [DebuggerNonUserCode()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MyProject
    {

        private static readonly global::DoubleTool.My.MyApplication m_App = new global::DoubleTool.My.MyApplication();

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::DoubleTool.My.MyApplication Application
        {
            get
            {
                return m_App;
            }
        }
    }
}
