/*
 * Checks what constructing MainWindow does at start-up. It reads setting.ini and command.txt
 * beside the executable and applies them to the bar, writes both files with defaults when no
 * settings file exists, and replaces each unreadable setting with its default while counting it.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using KeyLife.src;
using KeyLife.src.lib;
using KeyLife.win;
using Xunit;

public class StartTests : TestBase
{
    [Fact]
    public void StartAppliesTheSettingsFileAndCommandFileToTheBar()
    {
        // One Key=Value pair per line, each ended by CRLF.
        WriteSettings("HotKey=Alt + 1\r\nWindowSize=400\r\nPosition=10,20\r\nColor=FF0000\r\nTransparency=70\r\n");
        // Each command is a block between "<" and "/>" holding Num, Command and Path lines.
        File.WriteAllText(DataCommon.CMD_FILE, "<\r\n  Num=0\r\n  Command=memo\r\n  Path=/tmp/memo.txt\r\n/>\r\n");

        MainWindow mw = new MainWindow();

        Assert.Equal(400, mw.Width);
        Assert.Equal(new Point(10, 20), mw.Location);
        // The hex colour FF0000 is applied with full alpha added.
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), mw.BackColor);
        Assert.Equal(0.7, mw.Opacity, 2);
        // Loaded command names feed the input box's autocomplete list.
        Assert.Contains("memo", mw.InputBox.AutoCompleteCustomSource.Cast<string>());
        // "Alt + 1" is split into the Alt modifier flag and the key code '1'.
        Assert.Equal(DataCommon.MOD_ALT, SettingFacade.nowSetInfo.modKey);
        Assert.Equal('1', SettingFacade.nowSetInfo.keyCode);
    }

    [Fact]
    public void FirstStartWritesTheDefaults()
    {
        MainWindow mw = new MainWindow();

        string defaults = string.Empty;
        new CommonDataFormat().getDefSetDataFormat(ref defaults);
        // The written file matches the default text from getDefSetDataFormat exactly.
        Assert.Equal(defaults, File.ReadAllText(SetFile));
        Assert.Equal(int.Parse(DataCommon.DEF_SET_WIN_SIZE), mw.Width);
        Assert.True(File.Exists(DataCommon.CMD_FILE));
    }

    [Fact]
    public void EachBadValueFallsBackToItsDefaultAndIsCounted()
    {
        // All five values are bad: an unusable key, a non-number width, an unknown position, a
        // non-hex colour and a transparency over 100.
        WriteSettings("HotKey=Ctrl + ?\r\nWindowSize=wide\r\nPosition=somewhere\r\nColor=blue\r\nTransparency=150\r\n");
        MainWindow mw = new MainWindow();

        // A second read of the same file, so its error count covers only these five values.
        SettingFacade sf = new SettingFacade();
        SettingInfo si = sf.readSetFile();

        Assert.Equal(5, sf.settingErrorCount);
        Assert.Equal(DataCommon.DEF_SET_KEY, si.hotkeyStr);
        Assert.Equal(DataCommon.DEF_SET_MODKEY, si.modKey);
        Assert.Equal(DataCommon.DEF_SET_KEYCODE, si.keyCode);
        Assert.Equal(int.Parse(DataCommon.DEF_SET_WIN_SIZE), si.size);
        Assert.Equal(DataCommon.DEF_SET_POS, si.posStr);
        Assert.Equal(DataCommon.DEF_SET_COLOR, si.colorStr);
        Assert.Equal(double.Parse(DataCommon.DEF_SET_TRANS), si.trans);
        // The default colour string is parsed as hex and given full alpha before the comparison.
        Assert.Equal(Color.FromArgb(255, Color.FromArgb(System.Convert.ToInt32(DataCommon.DEF_SET_COLOR, 16))), mw.BackColor);
    }
}
