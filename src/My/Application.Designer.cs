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

        public static MySettings Default {
            get {
                if (!addedHandler) {
                    lock (addedHandlerLockObject) {
                        if (!addedHandler) {
                            My.MyProject.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                }
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:18734/sadowngrade.xml")]
        public string onlinexmlurl {
            get {
                return ((string)(this["onlinexmlurl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:18734/alt/sadowngrade.xml")]
        public string altonlinexmlurl {
            get {
                return ((string)(this["altonlinexmlurl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:18734/downgraded")]
        public string downgradedurl {
            get {
                return ((string)(this["downgradedurl"]));
            }
        }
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
