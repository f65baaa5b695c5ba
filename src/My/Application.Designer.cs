#pragma warning disable VBNET_NarrowingConversion_Object
#pragma warning disable VBNET_NarrowingConversion_Variable
#pragma warning disable VBNET_BC42321_Warning
#pragma warning disable VBNET_BC42321_Error
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;

namespace SAPatch.My {
    /// <summary>
    /// Provides strongly-typed access to application settings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase {
        private static bool addedHandler;
        private static object addedHandlerLockObject = global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(new object());

        public MySettings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private static void AutoSaveSettings(object sender, EventArgs e) {
            if (My.MyProject.Application.SaveMySettingsOnExit) {
                SAPatch.My.MySettingsProperty.Settings.Save();
            }
        }

        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
    }
}

namespace SAPatch.My {

    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class MySettingsProperty {

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::SAPatch.My.MySettings Settings {
            get {
                return global::SAPatch.My.MySettings.Default;
            }
        }
    }
}
