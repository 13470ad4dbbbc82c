/*
 * Drives the launcher bar (MainWindow) and the FunctionFacade command runner through their private
 * handlers, which TestBase.Call invokes by reflection as a key press or window message would. Each
 * test then checks what the user would see: the bar's text, colour, visibility and position, the
 * windows that opened, and the files written. Every test builds its own MainWindow, because the
 * base class disposes all open forms and clears the settings and command list before and after
 * each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.src.lib;
using KeyLife.win;
using Xunit;

public class LauncherTests : TestBase
{
    [Fact]
    public void EnterRunsTheRegisteredPathAndHidesTheBar()
    {
        // A path holding "=" and "&" is stored escaped and decoded again to be run.
        string dir = Path.Combine(Path.GetTempPath(), "kl a=b&c");
        string script = Path.Combine(dir, "run.sh");
        string mark = Path.Combine(dir, "ran");
        Directory.CreateDirectory(dir);
        // Removes any mark left by an earlier run, so the wait loop below can only see a mark
        // written by this run.
        File.Delete(mark);
        File.WriteAllText(script, "#!/bin/sh\necho ran > \"" + mark + "\"\n");
        // Sets the execute bit so the script can be started directly, and waits for chmod to
        // finish so the bit is set before Enter is pressed.
        System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        MainWindow mw = new MainWindow();
        // Registers the name "runit" for the script path with the add edit type, so typing that
        // name in the bar finds it.
        new FunctionFacade().EditCommandItem(DataCommon.EDIT_TYPE_ADD, "runit", script, string.Empty);
        mw.Show();

        mw.InputBox.Text = "runit";
        Call(mw, "Key_Down", mw.InputBox, new KeyEventArgs(Keys.Return));

        // The script runs in its own process, so the test polls for up to 50 × 100 ms = 5 s for
        // the mark instead of checking once.
        for (int i = 0; i < 50 && !File.Exists(mark); i++) Thread.Sleep(100);
        Assert.True(File.Exists(mark));
        Assert.False(mw.Visible);
    }

    [Fact]
    public void AnUnknownNameShowsTheErrorInRedUntilTheNextKey()
    {
        MainWindow mw = new MainWindow();
        mw.InputBox.Text = "no-such-command";

        Call(mw, "Key_Down", mw.InputBox, new KeyEventArgs(Keys.Return));
        // An unknown name replaces the typed text with the error text.
        Assert.Equal("の～こまんど！！", mw.InputBox.Text);
        Assert.Equal(Color.Red, mw.InputBox.ForeColor);

        // Any next key clears the error and restores black text, so the user can type again at
        // once.
        Call(mw, "Key_Down", mw.InputBox, new KeyEventArgs(Keys.A));
        Assert.Equal(string.Empty, mw.InputBox.Text);
        Assert.Equal(Color.Black, mw.InputBox.ForeColor);
    }

    [Fact]
    public void SystemCommandsOpenTheirWindowsOneSubWindowAtATime()
    {
        MainWindow mw = new MainWindow();
        FunctionFacade ff = new FunctionFacade();

        // Opens the setting window first, so the next call shows that a second sub-window is
        // refused while one is open.
        Assert.True(ff.execCmd("-setting"));
        Assert.True(ff.execCmd("-addCommand"));
        Assert.Single(Application.OpenForms.OfType<SettingWindow>());
        Assert.Empty(Application.OpenForms.OfType<CommandEdit>());

        // The clip command still opens its window, and exactly one ClipWindow exists afterwards.
        Assert.True(ff.execCmd("-clip"));
        Assert.Single(Application.OpenForms.OfType<ClipWindow>());

        // An unknown system command name returns false.
        Assert.False(ff.execCmd("-nothing"));
    }

    [Fact]
    public void HelpWithoutItsFileShowsTheErrorInTheBar()
    {
        // The help file lies beside KeyLife.exe; the test host's folder has none.
        MainWindow mw = new MainWindow();

        // The command still reports true when its file is missing; the failure shows only as red
        // error text in the bar.
        Assert.True(new FunctionFacade().execCmd("-help"));
        Assert.Equal("の～へるぷふぁいる！！", mw.InputBox.Text);
        Assert.Equal(Color.Red, mw.InputBox.ForeColor);
    }

    [Fact]
    public void TheHotkeyMessageTogglesTheBar()
    {
        MainWindow mw = new MainWindow();
        mw.Show();
        // Builds the same message WndProc receives when the registered hotkey is pressed:
        // WM_HOTKEY, with the hotkey id as wParam.
        Message hotkey = Message.Create(mw.Handle, DataCommon.WM_HOTKEY, (IntPtr)DataCommon.HOTKEY_ID, IntPtr.Zero);

        // Each hotkey message flips the bar's visibility, so two messages hide it and then show it
        // again.
        Call(mw, "WndProc", hotkey);
        Assert.False(mw.Visible);
        Call(mw, "WndProc", hotkey);
        Assert.True(mw.Visible);
    }

    [Fact]
    public void AMovedAndResizedBarStartsThereNextTime()
    {
        MainWindow mw = new MainWindow();
        mw.Show();
        mw.Location = new Point(33, 44);
        // The end of a move records the location as "x,y" in posStr and turns on freePosition, so
        // the bar is no longer placed by a named position.
        Call(mw, "OnResizeEnd", EventArgs.Empty);
        Assert.Equal("33,44", SettingFacade.nowSetInfo.posStr);
        Assert.True(SettingFacade.nowSetInfo.freePosition);

        // Mono's X11 moves raise no ResizeEnd: closing keeps where the bar stands all the same.
        mw.Location = new Point(55, 66);
        mw.Width = 500;
        // Closing saves both the location and the width, even though no ResizeEnd was raised for
        // this move.
        mw.Close();

        Assert.Contains("Position=55,66", File.ReadAllText(SetFile));
        // A new bar reads the saved file back, which shows that both values survived the close.
        mw = new MainWindow();
        Assert.Equal(new Point(55, 66), mw.Location);
        Assert.Equal(500, mw.Width);
    }

    [Fact]
    public void LosingFocusHidesTheBarAndClearsTheBox()
    {
        MainWindow mw = new MainWindow();
        mw.Show();
        mw.InputBox.Text = "half typed";

        // Losing focus both hides the bar and clears half-typed text, so the next hotkey press
        // starts from an empty box.
        Call(mw, "DeActive", mw, EventArgs.Empty);

        Assert.False(mw.Visible);
        Assert.Equal(string.Empty, mw.InputBox.Text);
    }
}
