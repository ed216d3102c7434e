/*
 * These tests wrap code as a SWTDO_RUN sub inside module SWTDO_model. They check the outcome
 * through the F18_AI.助理报文 report, the result of CompileAndExecute, or a value the code leaves in
 * AppDomain data.
 */
using System;
using System.Reflection;
using AI_Asst;
using AI_Asst.My;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

public class JobTests
{
    static string Model(string body)
    {
        return "Module SWTDO_model\nSub SWTDO_RUN()\n" + body + "\nEnd Sub\nEnd Module";
    }

    [Fact]
    public void WindowRunsTheCode()
    {
        using (var form = new F18_AI())
        {
            form.Show();
            form.代码框.Text = Model("System.AppDomain.CurrentDomain.SetData(\"SWTDO\", 6 * 7)");
            form.执行.PerformClick();
            Assert.Equal("执行成功", form.报文.Text);
            // 6 * 7 is computed inside the run, so 42 proves the code was executed and not only
            // compiled.
            Assert.Equal(42, AppDomain.CurrentDomain.GetData("SWTDO"));
        }
    }

    [Fact]
    public void FailuresAreReported()
    {
        DynamicCodeExecution.Main(Model("System.Console.Nope()\nSystem.Console.Nada()"));
        // Each compile error appears on its own line after the failure text.
        Assert.Equal("执行失败" + Environment.NewLine + "'Nope' is not a member of 'Console'." + Environment.NewLine
            + "'Nada' is not a member of 'Console'.", F18_AI.助理报文);
        Assert.False(DynamicCodeExecution.CompileAndExecute("Module Other\nSub SWTDO_RUN()\nEnd Sub\nEnd Module"));
        Assert.False(DynamicCodeExecution.CompileAndExecute("Module SWTDO_model\nSub Other()\nEnd Sub\nEnd Module"));
        Assert.False(DynamicCodeExecution.CompileAndExecute(Model("Throw New System.Exception()")));
    }

    [Fact]
    public void SettingsAreSavedAtShutdown()
    {
        double changed = MySettings.Default.AI + 1;
        MySettings.Default.AI = changed;
        // OnShutdown is protected, so reflection calls it to trigger the settings save.
        typeof(WindowsFormsApplicationBase).GetMethod("OnShutdown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(MyProject.Application, null);
        // Reload rereads the stored values, so this check passes only if shutdown wrote the new
        // value.
        MySettings.Default.Reload();
        Assert.Equal(changed, MySettings.Default.AI);
    }
}
