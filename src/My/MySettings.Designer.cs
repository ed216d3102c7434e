namespace AI_Asst.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
        {
            
            private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.SettingsBase.Synchronized(new MySettings())));

            private static bool addedHandler;

            private static readonly object addedHandlerLockObject = new object();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            private static void AutoSaveSettings(object sender, global::System.EventArgs e)
            {
                if (global::AI_Asst.My.MyProject.Application.SaveMySettingsOnExit)
                {
                    global::AI_Asst.My.MySettingsProperty.Settings.Save();
                }
            }
            
            public static MySettings Default
            {
                get
                {
					if ((addedHandler == false))
                    {
                        lock (addedHandlerLockObject)
                        {
							if ((addedHandler == false))
                            {
								global::AI_Asst.My.MyProject.Application.Shutdown += AutoSaveSettings;
								addedHandler = true;
                            }
                        }
                    }
                    return defaultInstance;
                }
            }
            
            [global::System.Configuration.UserScopedSettingAttribute()]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Configuration.DefaultSettingValueAttribute("5")]
            public double AI
            {
                get
                {
                    return ((double)(this["AI"]));
                }
                set
                {
                    this["AI"] = value;
                }
            }
            
            [global::System.Configuration.UserScopedSettingAttribute()]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Configuration.DefaultSettingValueAttribute("0")]
            public string CloseIndex
            {
                get
                {
                    return ((string)(this["CloseIndex"]));
                }
                set
                {
                    this["CloseIndex"] = value;
                }
            }
        }
}
