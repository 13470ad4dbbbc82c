/*
 * Tests command registration from end to end. It covers the CommandEdit and SettingWindow
 * handlers, the refusals from FunctionFacade.EditCommandItem, the command file and the main
 * window's completion list, plus dropped shortcuts resolved by GetShortCutLink. A MainWindow is
 * made first in each test that touches the facade, because its completion list is what the
 * assertions read. Shortcut builds a minimal Shell Link in memory so GetShortCutLink has a target
 * to find.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.src.lib;
using KeyLife.win;
using Xunit;

public class CommandTests : TestBase
{
    private static void Add(string command, string path)
    {
        // An empty string is the facade's success result.
        Assert.Equal(string.Empty, new FunctionFacade().EditCommandItem(DataCommon.EDIT_TYPE_ADD, command, path, string.Empty));
    }

    [Fact]
    public void TheCommandWindowAddsACommandToTheFileAndTheAutocomplete()
    {
        MainWindow mw = new MainWindow();
        CommandEdit ce = new CommandEdit();
        Field<TextBox>(ce, "CmdInput").Text = "notes";
        Field<TextBox>(ce, "PathInput").Text = "/tmp/notes.txt";

        Call(ce, "AddOK_Click", ce, EventArgs.Empty);

        Assert.Contains("notes", mw.InputBox.AutoCompleteCustomSource.Cast<string>());
        ListManagement lm = new ListManagement();
        // Clearing the in-memory list and reloading from the file shows that the add reached the
        // command file.
        lm.GetMainCmdList().Clear();
        lm.readFileToCmdList();
        Assert.Equal("/tmp/notes.txt", new FunctionFacade().SearchCommandPathOnMainList("notes"));
        Assert.True(ce.IsDisposed);
    }

    [Fact]
    public void BadCommandsAreRefusedWithAMessage()
    {
        MainWindow mw = new MainWindow();
        FunctionFacade ff = new FunctionFacade();
        Add("memo", "/tmp/memo.txt");

        // Each call fails a different check in order: blank after trimming, system-command prefix,
        // a colon, a case-only duplicate of memo, and an empty path; Assert.Single confirms none
        // was added.
        Assert.NotEqual(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_ADD, " ", "/tmp/a", string.Empty));
        Assert.NotEqual(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_ADD, "-memo", "/tmp/a", string.Empty));
        Assert.NotEqual(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_ADD, "a:b", "/tmp/a", string.Empty));
        Assert.NotEqual(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_ADD, "Memo", "/tmp/a", string.Empty));
        Assert.NotEqual(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_ADD, "other", "", string.Empty));
        Assert.Single(ff.GetMainCmdList());

        // A change may keep the entry's own name.
        Assert.Equal(string.Empty, ff.EditCommandItem(DataCommon.EDIT_TYPE_CHANGE, "memo", "/tmp/b", "memo"));
        Assert.Equal("/tmp/b", ff.SearchCommandPathOnMainList("memo"));
    }

    [Fact]
    public void TheNameBoxDropsKeysThatCannotBeInAFileName()
    {
        MainWindow mw = new MainWindow();
        CommandEdit ce = new CommandEdit();
        // Keys.Oem1 stands for the colon key here and must be suppressed, while a letter passes.
        KeyEventArgs colon = new KeyEventArgs(Keys.Oem1);
        KeyEventArgs letter = new KeyEventArgs(Keys.A);

        Call(ce, "CmdInput_KeyDown", ce, colon);
        Call(ce, "CmdInput_KeyDown", ce, letter);

        Assert.True(colon.SuppressKeyPress);
        Assert.False(letter.SuppressKeyPress);
    }

    [Fact]
    public void TheSettingsListChangesACommandInTheCommandWindow()
    {
        MainWindow mw = new MainWindow();
        Add("memo", "/tmp/memo.txt");
        SettingWindow sw = new SettingWindow();
        sw.Show();
        Field<ListView>(sw, "CmdListView").Items[0].Selected = true;

        Call(sw, "renew_btn_Click", sw, EventArgs.Empty);
        CommandEdit ce = Application.OpenForms.OfType<CommandEdit>().Single();
        Assert.Equal("memo", Field<TextBox>(ce, "CmdInput").Text);
        // With the command editor already open, a second CmdChange request is refused.
        Assert.False(new FunctionFacade().runForm("CmdChange", "memo", "/tmp/memo.txt", sw));

        Field<TextBox>(ce, "CmdInput").Text = "diary";
        Call(ce, "AddOK_Click", ce, EventArgs.Empty);

        Assert.Equal("diary", Field<ListView>(sw, "CmdListView").Items[0].Text);
        // Renaming replaces the old name in the settings list, the completion source and the file.
        Assert.Equal(new[] { "diary" }, mw.InputBox.AutoCompleteCustomSource.Cast<string>());
        Assert.Contains("Command=diary", File.ReadAllText(DataCommon.CMD_FILE));
    }

    [Fact]
    public void TheSettingsListDeletesACommand()
    {
        MainWindow mw = new MainWindow();
        Add("memo", "/tmp/memo.txt");
        Add("diary", "/tmp/diary.txt");
        SettingWindow sw = new SettingWindow();
        sw.Show();
        // Row 1 holds memo here, as the remaining diary row and the file show.
        Field<ListView>(sw, "CmdListView").Items[1].Selected = true;

        Call(sw, "CmdListView_KeyDown", sw, new KeyEventArgs(Keys.Delete));

        Assert.Equal(new[] { "diary" }, Field<ListView>(sw, "CmdListView").Items.Cast<ListViewItem>().Select(i => i.Text));
        Assert.DoesNotContain("Command=memo", File.ReadAllText(DataCommon.CMD_FILE));
        // Deleting a name that is already gone returns a message rather than an empty string.
        Assert.NotEqual(string.Empty, new FunctionFacade().DeleteCommandItem("memo"));
    }

    /// <summary>A Windows shortcut (Shell Link) whose LinkInfo holds the target's local path.</summary>
    private static byte[] Shortcut(string target)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // Header size, the Shell Link CLSID and the flags fill 24 bytes, and zero padding brings
        // the header to 0x4C.
        w.Write(0x4C);
        w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
        w.Write(0x03);                              // HasLinkTargetIDList | HasLinkInfo
        w.Write(new byte[0x4C - 24]);
        w.Write((ushort)2);                         // an ID list holding only its terminator
        w.Write((ushort)0);
        byte[] path = Encoding.Default.GetBytes(target + "\0");
        // LinkInfo is a 0x1C-byte header followed by a 0x11-byte VolumeID, so the path starts 45
        // bytes in. GetShortCutLink finds the block at 80 (76 plus the 4-byte ID list) and reads
        // from byte 125.
        int local = 0x1C + 0x11;
        w.Write(local + path.Length + 1);           // LinkInfo size, header size, flags (local path)
        w.Write(0x1C);
        w.Write(1);
        w.Write(0x1C);                              // VolumeID, LocalBasePath, network, suffix offsets
        w.Write(local);
        w.Write(0);
        w.Write(local + path.Length);
        // The VolumeID is only its size field plus zero bytes: 4 + 13 = 17.
        w.Write(0x11);
        w.Write(new byte[0x0D]);
        w.Write(path);
        w.Write((byte)0);
        return ms.ToArray();
    }

    [Fact]
    public void ADroppedShortcutGivesItsTargetAndAnUnreadableOneIsKeptAsItIs()
    {
        MainWindow mw = new MainWindow();
        string dir = Path.Combine(Path.GetTempPath(), "kl-lnk");
        Directory.CreateDirectory(dir);
        string target = Path.Combine(dir, "editor.sh");
        string link = Path.Combine(dir, "My Editor.lnk");
        string broken = Path.Combine(dir, "broken.lnk");
        File.WriteAllText(target, "");
        File.WriteAllBytes(link, Shortcut(target));
        File.WriteAllText(broken, "not a shortcut");
        CommandEdit ce = new CommandEdit();

        Call(ce, "CmdDragDrop", ce, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { link }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        // A resolved shortcut gives its file name without extension as the command and its target
        // as the path.
        Assert.Equal("My Editor", Field<TextBox>(ce, "CmdInput").Text);
        Assert.Equal(target, Field<TextBox>(ce, "PathInput").Text);

        Call(ce, "CmdDragDrop", ce, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { broken }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        // An unreadable .lnk fails GetShortCutLink's checks and keeps its own path, and its
        // command name keeps the extension.
        Assert.Equal("broken.lnk", Field<TextBox>(ce, "CmdInput").Text);
        Assert.Equal(broken, Field<TextBox>(ce, "PathInput").Text);
    }
}
