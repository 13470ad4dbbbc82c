using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KeyLife.src;
using Xunit;

// The program keeps its state in statics (the bar, the command list, the settings in force),
// so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts every test from no settings file, no command file and no open window. The program's
/// files lie beside the running executable (Application.StartupPath), here the test host's folder.
/// </summary>
public abstract class TestBase : IDisposable
{
    protected static readonly string SetFile = Path.Combine(Application.StartupPath, "setting.ini");

    protected TestBase()
    {
        Reset();
    }

    public void Dispose()
    {
        Reset();
    }

    private static void Reset()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            f.Dispose();
        }
        foreach (string name in new[] { "setting.ini", "command.txt", "Common.cb" })
        {
            File.Delete(Path.Combine(Application.StartupPath, name));
        }
        new ListManagement().GetMainCmdList().Clear();
        SettingFacade.nowSetInfo = new SettingInfo();
    }

    /// <summary>Calls a window's private handler or method, as the event or the key would.</summary>
    protected static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>A window's private control.</summary>
    protected static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    protected static void WriteSettings(string text)
    {
        File.WriteAllText(SetFile, text);
    }
}
