/*
 * Drives ClipWindow and ClipEditWindow through their private handlers and controls, reached by
 * member name through Field and Call. The checks cover the slots in DataControl.clipList, the list
 * view rows and the .cb files. Each test opens a window on Common.cb beside the executable and
 * works on the shared static clip list, so slots set by one step are visible to the next. Red row
 * text marks unsaved slots, and saving turns rows back to black.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using clip;
using KeyLife.src.option.clip.win;
using KeyLife.win;
using Xunit;

public class ClipTests : TestBase
{
    private static readonly string CommonCb = Path.Combine(Application.StartupPath, "Common.cb");

    private static ClipWindow Open()
    {
        ClipWindow cw = new ClipWindow();
        cw.Show();
        return cw;
    }

    private static ListView List(ClipWindow cw)
    {
        return Field<ListView>(cw, "cliplistView");
    }

    private static void Select(ClipWindow cw, int index)
    {
        List(cw).Items[index].Selected = true;
    }

    private static void Put(int index, string subject)
    {
        // Writes straight into the shared list; renewList must run before the view shows it, as
        // the tests do.
        DataControl.clipList[index].sbj = subject;
        DataControl.clipList[index].cont = subject + " text";
    }

    private static string[] Subjects()
    {
        return DataControl.clipList.Select(c => c.sbj).ToArray();
    }

    [Fact]
    public void TheWindowOpensOnCommonCbMadeWithTenEmptySlots()
    {
        ClipWindow cw = Open();

        Assert.True(File.Exists(CommonCb));
        Assert.Equal("Common.cb", Field<Label>(cw, "FileNameLibel").Text);
        Assert.All(DataControl.clipList, c => Assert.Equal(string.Empty, c.sbj));
        // StrToSubjectList gives one newline-terminated line per slot, so ten slots split into
        // eleven parts.
        Assert.Equal(10, new DataControl().StrToSubjectList(File.ReadAllText(CommonCb)).Split('\n').Length - 1);
        // With nothing selected, getIndex gives 0.
        Assert.Equal(0, cw.getIndex());
    }

    [Fact]
    public void PasteFillsTheSelectedOrFirstEmptySlotAndColoursTheRow()
    {
        ClipWindow cw = Open();
        string text = "  The quick brown fox jumps over the lazy dog";
        Clipboard.SetText(text);
        Select(cw, 3);

        Call(cw, "clipEntry");
        Assert.Equal(text, DataControl.clipList[3].cont);
        // The subject is the contents with leading spaces removed and cut to 20 characters: "The
        // quick brown fox " is exactly 20, trailing space included, while the contents keep their
        // leading spaces.
        Assert.Equal("The quick brown fox ", DataControl.clipList[3].sbj);
        Assert.Equal("The quick brown fox ", List(cw).Items[3].SubItems[1].Text);
        Assert.Equal(Color.Red, List(cw).Items[3].ForeColor);
        Assert.True(cw.isChangeList());

        // With no row selected, a paste goes to the first empty slot, here 0.
        List(cw).SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
        Call(cw, "clipEntry");
        Assert.Equal(text, DataControl.clipList[0].cont);

        Call(cw, "保存ToolStripMenuItem_Click", cw, EventArgs.Empty);
        Assert.False(cw.isChangeList());
        Assert.Equal(Color.Black, List(cw).Items[3].ForeColor);
        cw.Dispose();

        // Blanking the in-memory subject and reopening shows that slot 3 comes back from the saved
        // Common.cb.
        DataControl.clipList[3].sbj = string.Empty;
        Open();
        Assert.Equal(text, DataControl.clipList[3].cont);
    }

    [Fact]
    public void EnterPutsTheSlotOnTheClipboardAndClosesTheWindow()
    {
        ClipWindow cw = Open();
        Put(2, "greeting");
        cw.renewList();
        Select(cw, 2);

        Call(cw, "cliplistView_KeyDown", cw, new KeyEventArgs(Keys.Return));

        Assert.Equal("greeting text", Clipboard.GetText());
        Assert.True(cw.IsDisposed);
    }

    [Fact]
    public void DeleteMoveAndSortRearrangeTheSlots()
    {
        ClipWindow cw = Open();
        Put(0, "pear");
        Put(1, "apple");
        Put(4, "fig");
        cw.renewList();

        Select(cw, 1);
        Call(cw, "ListItemMoveUp");
        // Moving row 1 up swaps it with row 0.
        Assert.Equal(new[] { "apple", "pear" }, Subjects().Take(2));
        // Ctrl+Up / Ctrl+Down reach the list's KeyDown instead of moving the focus.
        PreviewKeyDownEventArgs ctrlDown = new PreviewKeyDownEventArgs(Keys.Down | Keys.Control);
        Call(cw, "cliplistView_PreviewKeyDown", cw, ctrlDown);
        Assert.True(ctrlDown.IsInputKey);
        Select(cw, 4);
        Call(cw, "ListItemMoveDown");
        // Moving down from 4 swaps fig with the empty slot 5.
        Assert.Equal("fig", DataControl.clipList[5].sbj);
        Assert.Equal(string.Empty, DataControl.clipList[4].sbj);

        Call(cw, "cliplistView_ColumnClick", cw, new ColumnClickEventArgs(1));
        // Sorting by the subject column orders filled slots alphabetically and leaves the empty
        // ones at the end.
        Assert.Equal(new[] { "apple", "fig", "pear", "", "", "", "", "", "", "" }, Subjects());

        Select(cw, 1);
        Call(cw, "cliplistView_KeyDown", cw, new KeyEventArgs(Keys.Delete));
        Assert.Equal(string.Empty, DataControl.clipList[1].cont);
        // Deleting empties the slot and marks the row unsaved.
        Assert.Equal(Color.Red, List(cw).Items[1].ForeColor);
        cw.returnList();
    }

    [Fact]
    public void TheEditWindowStoresItsTextInTheSlot()
    {
        ClipWindow cw = Open();
        Put(6, "old");
        cw.renewList();
        Select(cw, 6);

        Call(cw, "Edit_Btn_Click", cw, EventArgs.Empty);
        ClipEditWindow cew = Application.OpenForms.OfType<ClipEditWindow>().Single();
        Assert.Equal("old text", Field<TextBox>(cew, "ContentsTxt").Text);
        Field<TextBox>(cew, "SubjectTxt").Text = string.Empty;
        Field<TextBox>(cew, "ContentsTxt").Text = "new text";
        Call(cew, "EntryBtn_Click", cew, EventArgs.Empty);

        // With the subject box emptied, the stored subject is taken from the new contents.
        Assert.Equal("new text", DataControl.clipList[6].sbj);
        Assert.Equal("new text", List(cw).Items[6].SubItems[1].Text);
        Assert.Equal(Color.Red, List(cw).Items[6].ForeColor);
        Assert.True(cew.IsDisposed);
        cw.returnList();
    }

    [Fact]
    public void NewEmptiesTheListAndOpenReadsAnotherFile()
    {
        ClipWindow cw = Open();
        string other = Path.Combine(Path.GetTempPath(), "kl-other.cb");
        DataControl dc = new DataControl();
        dc.clearList();
        Put(8, "elsewhere");
        dc.writeClipList(other);
        dc.clearList();
        Put(0, "here");
        cw.renewList();

        Call(cw, "新規作成ToolStripMenuItem_Click", cw, EventArgs.Empty);
        Assert.All(DataControl.clipList, c => Assert.Equal(string.Empty, c.sbj));
        // New empties every slot and shows New as the file name; openData then loads the other
        // file and shows its name.
        Assert.Equal("New", Field<Label>(cw, "FileNameLibel").Text);

        Call(cw, "openData", other);
        Assert.Equal("elsewhere", DataControl.clipList[8].sbj);
        Assert.Equal("kl-other.cb", Field<Label>(cw, "FileNameLibel").Text);
    }

    [Fact]
    public void ASlotWhoseContentsSpanLinesIsReadBackWhole()
    {
        string file = Path.Combine(Path.GetTempPath(), "kl-lines.cb");
        DataControl dc = new DataControl();
        dc.clearList();
        dc.AddList("first line\r\nsecond line\r\n\r\nlast", 5);
        dc.writeClipList(file);
        dc.clearList();

        dc.readClipList(file);

        Assert.Equal("first line\r\nsecond line\r\n\r\nlast", DataControl.clipList[5].cont);
        // Line breaks and the blank line survive the write and read, and slot 4 stays empty, so no
        // line spills into a neighbour. The 20-character subject is "first line" (10), CR LF (2)
        // and "second l" (8).
        Assert.Equal("first line\r\nsecond l", DataControl.clipList[5].sbj);
        Assert.Equal(string.Empty, DataControl.clipList[4].cont);
    }
}
