/*
 * Starts the program through the Visual Basic application framework. Main runs the one shared
 * MyApplication instance, which creates F18_AI as its main form. MySettingsProperty gives access
 * to the same settings object as MySettings.Default.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace AI_Asst.My
{
    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication()
        {
            // Makes shutdown save the settings.
            SaveMySettingsOnExit = true;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new F18_AI();
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }
    }

    internal static class MyProject
    {
        public static readonly MyApplication Application = new MyApplication();
    }

    internal static class MySettingsProperty
    {
        public static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}
