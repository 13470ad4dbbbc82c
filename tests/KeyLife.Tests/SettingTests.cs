/*
 * Exercises SettingWindow and FunctionFacade.ReflectSetInfo. Values are entered in the window's
 * private controls, reached through TestBase.Field, and are then applied with OK or dropped with
 * Cancel. Accepted settings both change the live MainWindow and are written to setting.ini.
 * ReflectSetInfo is also called directly with hand-built SettingInfo objects to check validation
 * and the start-at-logon entry in the current user's Run registry key. The last tests drive the
 * hotkey and opacity boxes' key handlers as typing would.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.src.lib;
using KeyLife.win;
using Microsoft.Win32;
using Xunit;

public class SettingTests : TestBase
{
    [Fact]
    public void OkAppliesTheSettingsToTheBarAndSavesThem()
    {
        MainWindow mw = new MainWindow();
        SettingWindow sw = new SettingWindow();
        sw.Show();
        // The hotkey box holds key names joined by " + ", in the same form the settings file uses.
        Field<TextBox>(sw, "HotKeytextBox").Text = "Alt + 1";
        Field<TextBox>(sw, "OpacityTxt").Text = "80";
        Field<ComboBox>(sw, "DispPositionComboBox").Text = "左上";
        // The colour is taken from the button's BackColor, not from a text field.
        Field<Button>(sw, "ColorSetBtn").BackColor = Color.FromArgb(0, 128, 0);

        Call(sw, "OKBtn_Click", sw, EventArgs.Empty);

        // This named position places the bar at the screen origin.
        Assert.Equal(new Point(0, 0), mw.Location);
        Assert.Equal(0.8, mw.Opacity, 2);
        Assert.Equal(Color.FromArgb(0, 128, 0), mw.BackColor);
        string saved = File.ReadAllText(SetFile);
        Assert.Contains("HotKey=Alt + 1", saved);
        Assert.Contains("Position=左上", saved);
        // Green 0x008000 is saved as hex without leading zeros: 0, 128, 0 becomes "8000".
        Assert.Contains("Color=8000", saved);
        // The opacity box is a percentage: 80 is saved as is and applied as Opacity 0.8.
        Assert.Contains("Transparency=80", saved);
        // OK closes the window by disposing it, not merely hiding it.
        Assert.True(sw.IsDisposed);
    }

    [Fact]
    public void AFreePositionKeepsWhereTheBarStands()
    {
        MainWindow mw = new MainWindow();
        mw.Location = new Point(70, 80);
        SettingWindow sw = new SettingWindow();
        sw.Show();
        // With this box checked, OK keeps the bar where it stands and saves that spot as "x,y"
        // rather than a named position.
        Field<CheckBox>(sw, "DispPositionDefcheckBox").Checked = true;

        Call(sw, "OKBtn_Click", sw, EventArgs.Empty);

        Assert.Equal(new Point(70, 80), mw.Location);
        Assert.Contains("Position=70,80", File.ReadAllText(SetFile));
    }

    [Fact]
    public void WrongInputIsRefusedAndChangesNothing()
    {
        MainWindow mw = new MainWindow();
        FunctionFacade ff = new FunctionFacade();
        string before = File.ReadAllText(SetFile);
        // A factory, so each spoiler gets a fresh valid SettingInfo and breaks exactly one field.
        Func<SettingInfo> good = () => new SettingInfo { hotkeyStr = "Alt + 1", transStr = "80", posStr = "左上", colorStr = "FF" };

        // One rule broken per entry: a refused hotkey, an empty opacity, an opacity over 100, an
        // empty position and a non-hex colour.
        Action<SettingInfo>[] spoilers =
        {
            si => si.hotkeyStr = "Ctrl + F1",
            si => si.transStr = "",
            si => si.transStr = "101",
            si => si.posStr = "",
            si => si.colorStr = "GG",
        };
        foreach (Action<SettingInfo> spoil in spoilers)
        {
            SettingInfo si = good();
            spoil(si);
            Assert.False(ff.ReflectSetInfo(si));
        }

        // The refused attempts neither rewrote the file nor moved opacity from the 0.5 the bar
        // starts with.
        Assert.Equal(before, File.ReadAllText(SetFile));
        Assert.Equal(0.5, mw.Opacity, 2);
        // The unspoiled values are still accepted, so each refusal above came from the one spoiled
        // field.
        Assert.True(ff.ReflectSetInfo(good()));
    }

    [Fact]
    public void TheStartUpBoxRegistersAndRemovesTheStartAtLogon()
    {
        MainWindow mw = new MainWindow();
        FunctionFacade ff = new FunctionFacade();
        // Starts from the settings in force, so only the start-up flag changes between the two
        // calls.
        SettingInfo si = ff.getSetData();
        const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";

        si.startUpLink = true;
        Assert.True(ff.ReflectSetInfo(si));
        // Turning the flag on writes a value named KeyLife, holding the executable's path, under
        // the Run key.
        Assert.Equal(Application.ExecutablePath, Registry.CurrentUser.OpenSubKey(run).GetValue("KeyLife"));
        // A new setting window reads the registry state back into its check box.
        Assert.True(Field<CheckBox>(new SettingWindow(), "StartUpChkBox").Checked);

        si.startUpLink = false;
        Assert.True(ff.ReflectSetInfo(si));
        // Turning the flag off deletes the value instead of leaving it empty.
        Assert.Null(Registry.CurrentUser.OpenSubKey(run).GetValue("KeyLife"));
        Assert.False(ff.getSetData().startUpLink);
    }

    [Fact]
    public void CancelClosesWithNothingChanged()
    {
        MainWindow mw = new MainWindow();
        string before = File.ReadAllText(SetFile);
        SettingWindow sw = new SettingWindow();
        sw.Show();
        Field<TextBox>(sw, "OpacityTxt").Text = "10";

        // Cancel disposes the window without applying the typed 10, so opacity and the file stay
        // as they were.
        Call(sw, "CancelBtn_Click", sw, EventArgs.Empty);

        Assert.True(sw.IsDisposed);
        Assert.Equal(0.5, mw.Opacity, 2);
        Assert.Equal(before, File.ReadAllText(SetFile));
    }

    [Fact]
    public void TheHotkeyBoxNamesThePressedKeys()
    {
        MainWindow mw = new MainWindow();
        SettingWindow sw = new SettingWindow();
        TextBox box = Field<TextBox>(sw, "HotKeytextBox");

        // A modifier pressed alone is shown by its own name.
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
        Assert.Equal("Shift", box.Text);
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.ControlKey | Keys.Shift | Keys.Control));
        // A key pressed with modifiers is named after them, in the order Shift, Ctrl, then the
        // key.
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.K | Keys.Shift | Keys.Control));
        Assert.Equal("Shift + Ctrl + K", box.Text);

        // A held key repeating, and a key that can't be a hotkey, leave the box as it is.
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.K | Keys.Shift | Keys.Control));
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.F5 | Keys.Shift | Keys.Control));
        Assert.Equal("Shift + Ctrl + K", box.Text);

        // Releasing the key ends the repeat guard, so the next key down is taken again.
        Call(sw, "HotKeytextBox_KeyUp", box, new KeyEventArgs(Keys.K | Keys.Shift | Keys.Control));
        // A digit key is shown as the digit alone, so D7 reads as "7".
        Call(sw, "HotKeytextBox_KeyDown", box, new KeyEventArgs(Keys.D7 | Keys.Shift | Keys.Control));
        Assert.Equal("Shift + Ctrl + 7", box.Text);
    }

    [Fact]
    public void TheOpacityBoxTakesDigitsHeldTo0To100()
    {
        MainWindow mw = new MainWindow();
        SettingWindow sw = new SettingWindow();
        TextBox box = Field<TextBox>(sw, "OpacityTxt");
        KeyEventArgs letter = new KeyEventArgs(Keys.A);
        KeyEventArgs digit = new KeyEventArgs(Keys.D5);
        KeyEventArgs backspace = new KeyEventArgs(Keys.Back);

        Call(sw, "OpacityTxt_KeyDown", box, letter);
        Call(sw, "OpacityTxt_KeyDown", box, digit);
        Call(sw, "OpacityTxt_KeyDown", box, backspace);
        // Letters are suppressed before they reach the box, while digits and Backspace pass
        // through.
        Assert.True(letter.SuppressKeyPress);
        Assert.False(digit.SuppressKeyPress);
        Assert.False(backspace.SuppressKeyPress);

        // Assigning Text directly, as a paste would, is clamped as well, not only typing.
        box.Text = "150";
        Assert.Equal("100", box.Text);
        // A pasted number too large for int is held to 100 as well.
        box.Text = "12345678901";
        Assert.Equal("100", box.Text);
        box.Text = string.Empty;
        // An empty box becomes "0" when focus leaves, so the box never keeps an empty value.
        Call(sw, "OpacityTxt_Leave", box, EventArgs.Empty);
        Assert.Equal("0", box.Text);
    }
}
