namespace SAPatch.My
{
    using global::Microsoft.VisualBasic.ApplicationServices;
    using global::Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [GeneratedCode("MyTemplate", "11.0.0.0")]
    internal partial class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        internal static void Main(string[] Args)
        {
            Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            MyProject.Application.Run(Args);
        }

        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.main;
        }
    }
}

namespace Microsoft.VisualBasic
{
    // The attribute the VB compiler emits for the My.* helpers it embeds.
    [global::System.AttributeUsage(global::System.AttributeTargets.Class, Inherited = false)]
    internal sealed class Embedded : global::System.Attribute
    {
    }
}
