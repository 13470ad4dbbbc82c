/*
 * Manages a ten-slot clip list whose rows in cliplistView mirror DataControl.clipList, a static
 * array shared by every DataControl instance. Short-lived DataControl objects load, save or change
 * the data, while this window reads and rearranges the array directly. Each edit changes clipList,
 * paints the touched rows red, sets the editCheck dirty flag and calls renewList, which copies
 * every subject into the rows and refreshes the preview of the selected slot. Opening, saving and
 * creating a list clear the flag and turn the rows black. While the flag is set, open, new and
 * close first ask whether to save. Keys in the list view paste, delete, move and copy out entries.
 */
using System;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.win;
using clip;
using KeyLife.src.option.clip.win;

namespace KeyLife.win
{
    public partial class ClipWindow : Form
    {
        /// <summary>
        /// Dirty flag, set by changeList after any edit and cleared by returnList after open, save
        /// or new; it decides whether a save prompt appears.
        /// </summary>
        private bool editCheck;
        private string exe_path = Application.StartupPath;
        /// <summary>
        /// Path of the open list; empty means a new, unsaved list, which sends saving through the
        /// save-as dialog.
        /// </summary>
        private string fileName = string.Empty;

        /*
         * コンストラクタ
         */
        public ClipWindow()
        {
            InitializeComponent();
            // The window always starts from Common.cb in the application's startup folder.
            fileName = exe_path + @"\Common.cb";

            // The list is cleared and then read into the static clipList, which keeps the data
            // after this instance is disposed.
            using (DataControl dataContr = new DataControl())
            {
                dataContr.clearList();
                dataContr.readClipList(fileName);
            }

            this.renewList();
            this.setTitleFileName(fileName);
            cliplistView.Activation = ItemActivation.OneClick;
            // renewList already ran dispContents with nothing selected, which left the preview
            // empty; selecting row 0 and calling dispContents again shows the first slot.
            cliplistView.Items[0].Focused = true;
            cliplistView.Items[0].Selected = true;
            cliplistView.Items[0].Checked = true;
            this.dispContents();
        }

        /*
         * 後始末
         * 戻り値：
         *  trueメモリ解放
         */
        private bool MemClear()
        {
            // A save is offered only while the dirty flag is set, and only Yes saves, through
            // save-as when no file name exists. No and Cancel both fall through to disposal, the
            // save result does not stop it, and the method returns true on every path.
            if (isChangeList())
            {
                string message = "更新されています。保存しますか？";
                using (DialogBox db = new DialogBox())
                {
                    DialogResult r = db.useYNCBox("clip", message);
                    if (r == DialogResult.Yes)
                    {
                        bool result = false;
                        if (fileName == string.Empty)
                        {
                            result = saveAsListData();
                        }
                        else
                        {
                            result = saveListData();
                        }
                    }
                }
            }

            // Disposes the form and forces a garbage collection whatever the user answered, so the
            // window is gone after this call.
            base.Dispose();
            GC.Collect();
            return true;
        }

        /*
         * ファイル名を指定して、ファイル名表示部分に表示する
         */
        private void setTitleFileName(string FileName)
        {
            // Only the file part is shown: a full path ending in \Common.cb displays Common.cb,
            // and newFile's "New" shows as it is.
            string title = System.IO.Path.GetFileName(FileName);
            FileNameLibel.Text = title;

        }

        /*
         * クリップデータからリストビューを更新する
         * リストビュー全体に対して更新
        */
        public void renewList()
        {
            // Row i is indexed directly, so clipList must have no more entries than the ten rows
            // the designer builds; only column 1, the subject, is written.
            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                cliplistView.Items[i].SubItems[1].Text = DataControl.clipList[i].sbj;

            }

            // Refreshing the preview here means every caller that changes data also updates the
            // content box.
            this.dispContents();

        }
        /*
         * リストビューの内容をプレビューテキストボックスに表示する
         * リストが空の場合は空にして初期化する
         */
        private void dispContents()
        {
            string preContents = string.Empty;
            using (DataControl dataC = new DataControl())
            {
                // Any failure, including getIndex throwing when no row is selected, leaves the
                // preview blank instead of propagating.
                try
                {
                    int index = this.getIndex();
                    preContents = dataC.getContentsData(index);
                }
                catch
                {
                    preContents = string.Empty;
                }
            }

            PreviewText.Text = preContents;

        }


        /*
         * リストビューで選択しているインデックスを取得
         * リストビューが未選択の場合はException
         */
        public int getIndex()
        {
            int result;
            try
            {
                // MultiSelect is off, so there is at most one index; with none selected the
                // indexer throws, and the catch turns that into an Exception whose message callers
                // show.
                result = this.cliplistView.SelectedIndices[0];

            }
            catch
            {
                throw new Exception("リストが選択されていません。");
            }

            return result;

        }

        /*
         * 選択しているリストの項目をクリップボードにコピーする
         * 戻り値：false 未選択
         */
        private bool pasteClipBoard()
        {
            int index;
            string cont = string.Empty;
            try
            {
                index = this.getIndex();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + "項目を選択してください。");
                return false;
            }

            // An empty row copies nothing but still returns true, so Return and the get button
            // close the window as they do after a copy; only a missing selection returns false.
            if (cliplistView.Items[index].SubItems[1].Text != string.Empty)
            {
                using (DataControl dataC = new DataControl())
                {
                    cont = dataC.getContentsData(index);
                }
            
                // Passing true keeps the text on the clipboard after the application exits, which
                // matters because the window is disposed right after a copy.
                System.Windows.Forms.Clipboard.SetDataObject(cont, true);
            }
            return true;
        }

        /*
         * クリップリストデータを開く
         */
        private void openListData()
        {
            string dlgTitle = string.Empty;
            string fileNm = string.Empty;

            // Yes saves and aborts the open if that fails or the save-as dialog is cancelled,
            // Cancel aborts, and No discards the edits.
            DialogBox db = new DialogBox();
            if (this.isChangeList())
            {
                string message = "更新されています。保存しますか？";
                dlgTitle = "clip";
                DialogResult r = db.useYNCBox(dlgTitle, message);
                if (r == DialogResult.Yes)
                {
                    bool result = false;
                    if (fileName == string.Empty)
                    {
                        result = saveAsListData();
                    }
                    else
                    {
                        result = saveListData();
                    }
                    if (!result)
                    {
                        return;
                    }
                }
                else if (r == DialogResult.Cancel)
                {
                    return;
                }
            }

            string filter = "clipファイル(*.cb)|*.cb";
            int filIndex = 1;
            dlgTitle = "開くファイルを選択してください";

            fileNm = db.useOpenDialog(filter, filIndex, dlgTitle);
            // An empty name means the open dialog was cancelled, and the current list stays
            // loaded.
            if (fileNm == string.Empty)
            {
                return;
            }
            this.openData(fileNm);
        }

        /*
         * 指定したファイル名でクリップリストを開く
         */
        private void openData(string file)
        {
            if (file == string.Empty)
            {
                return;
            }
            
            // readClipList fills the static clipList shared by every DataControl, so this instance
            // is not kept.
            DataControl dataC = new DataControl();
            dataC.readClipList(file);
            fileName = file;


            this.Activate();
            // Row 0 is selected before renewList, so its dispContents previews the first slot of
            // the newly loaded list.
            cliplistView.Items[0].Selected = true;
            cliplistView.Items[0].Focused = true;
            cliplistView.Focus();

            setTitleFileName(file);

            // A freshly opened list counts as unchanged: the flag is cleared and every row turns
            // black.
            returnList();
            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                listChangeNormalColor(i);
            }
            this.renewList();
            return;
        }

        /*
         * 保存先のファイルを選択してクリップリストを保存
         */
        private bool saveAsListData()
        {
            string fileNm = string.Empty;

            // The save dialog is shown on every call; an empty result means it was cancelled and
            // returns false without touching the file name, which lets open and new abort.
            if (fileNm == string.Empty)
            {
                string filter = "clipファイル(*.cb)|*.cb";
                int filIndex = 1;
                string dlgTitle = "保存先のファイルを選択してください";

                using (DialogBox db = new DialogBox())
                {
                    fileNm = db.useSaveDialog(fileNm, filter, filIndex, dlgTitle);
                }
                if (fileNm == string.Empty)
                {
                    return false;
                }
                
                // fileName and the label change before writing, so later plain saves go to the
                // chosen path.
                fileName = fileNm;
                this.setTitleFileName(fileNm);

            }

            using (DataControl dataC = new DataControl())
            {
                dataC.writeClipList(fileNm);
            }

            // After the write the list counts as saved: the flag is cleared and every row is
            // black.
            this.returnList();

            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                listChangeNormalColor(i);
            }

            return true;
        }

        /*
         * クリップリストを保存
         */
        private bool saveListData()
        {
            // A new list has no path yet, so its first save goes through the save-as dialog.
            if (fileName == string.Empty)
            {
                return saveAsListData();
            }

            DataControl dataC = new DataControl();
            dataC.writeClipList(fileName);

            this.returnList();

            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                listChangeNormalColor(i);
            }
            return true;
        }

        /*
         * 新規頁を作成
         */
        public void newFile()
        {
            DialogBox db = new DialogBox();
            // As in openListData, a failed or cancelled save, or Cancel, keeps the current list
            // untouched.
            if (this.isChangeList())
            {
                string message = "更新されています。保存しますか？";
                string dlgTitle = "clip";
                DialogResult r = db.useYNCBox(dlgTitle, message);
                if (r == DialogResult.Yes)
                {
                    bool result = false;
                    if (fileName == string.Empty)
                    {
                        result = saveAsListData();
                    }
                    else
                    {
                        result = saveListData();
                    }
                    if (!result)
                    {
                        return;
                    }
                }
                else if (r == DialogResult.Cancel)
                {
                    return;
                }
            }

            // clearList empties the shared clipList, and renewList then blanks every row and the
            // preview.
            DataControl dataC = new DataControl();
            dataC.clearList();

            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                listChangeNormalColor(i);
            }
            
            this.renewList();
            // The label shows New and fileName is cleared, so the next save asks for a path.
            this.setTitleFileName("New");
            fileName = string.Empty;
            this.returnList();

            return;
        }

        /*
         * リストに変更のマークをつける
         */
        public void changeList()
        {
            this.editCheck = true;
        }

        /*
         * リストの変更のマークを戻す
         */
        public void returnList()
        {
            this.editCheck = false;
        }

        /*
         * リスト内に変更のあったチェックをする
         * 戻り値：
         *  trueは変更あり、
         *  falseは変更なし
         */ 
        public bool isChangeList()
        {
            return this.editCheck;
        }

        /*
         * 指定したリストの色を通常色に戻す
         */
        public void listChangeNormalColor(
            int listNum)
        {
            // Black marks a row as saved; listChangeEditColor paints red the rows changed since
            // the last open, save or new.
            cliplistView.Items[listNum].ForeColor = System.Drawing.Color.Black;
        }

        /*
         * 選択中のクリップの項目と内容を取得する
         */
        public void getClipDataToListView(
            ref string sub,
            ref string contents)
        {
            int index;

            try{
                index = this.getIndex();
            }catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + "項目を選択してください。");
                return;
            }

            string listViewSub = cliplistView.Items[index].SubItems[1].Text;
            // The ref values are filled only when the row text still matches the stored subject;
            // otherwise, and when nothing is selected, the caller's values stay as passed.
            if (DataControl.clipList[index].sbj == listViewSub)
            {
                sub = DataControl.clipList[index].sbj;
                contents = DataControl.clipList[index].cont;
            }
        }

        /*
         * クリップをエントリーする
         */
        private void clipEntry()
        {
            //空レコードを検索して追加する
            bool check = true;

            IDataObject clipData = Clipboard.GetDataObject();

            // Only text is accepted; any other clipboard content ends the method without a change.
            if (!clipData.GetDataPresent(DataFormats.Text))
            {
                return;
            }

            string clipStr = (string)clipData.GetData(DataFormats.Text);

            //選択中のインデックスを取得
            int index = -1;
            // A selected row takes the text at its own index through AddList, with no check here
            // for an existing entry; with no selection, check turns false and the first empty row
            // is used instead.
            try
            {
                index = this.getIndex();
            }
            catch
            {
                check = false;
            }

            if (check)
            {
                //データ格納
                DataControl dataC = new DataControl();
                dataC.AddList(clipStr, index);
                this.changeList();
                listChangeEditColor(index);
                renewList();

                
                return;
            }

            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                // A row counts as empty by its subject text: with the first two rows filled and
                // the third blank, the text goes to index 2.
                if (cliplistView.Items[i].SubItems[1].Text == string.Empty)
                {
                    //データ格納
                    DataControl dataC = new DataControl();
                    dataC.AddList(clipStr, i);
                    this.changeList();
                    listChangeEditColor(i);
                    renewList();
                    return;
                }
            }

            // Reached only when no row was selected and every row holds a subject.
            MessageBox.Show(
                "開いている場所がありませんでした。\r\n" +
                "項目を削除して再度行ってください");
            
            return;

        }

        /*
         * 指定したリストの色を変更色にする
         */
        public void listChangeEditColor(int listNum)
        {
            cliplistView.Items[listNum].ForeColor = System.Drawing.Color.Red;
        }

        /*
         * 項目を削除する
         */
        private void delList()
        {
            int index;

            try
            {
                index = this.getIndex();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + "項目を選択してください。");
                return;
            }

            // An empty row has nothing to delete, so neither the flag nor any color changes.
            if (cliplistView.Items[index].SubItems[1].Text == string.Empty)
            {
                return;
            }

            DataControl dataC = new DataControl();
            dataC.DeleteList(index);

            // The deleted slot turns red and the list is marked changed before the rows are
            // redrawn.
            this.changeList();
            this.listChangeEditColor(index);
            this.renewList();
        }

        /*
         * リスト内を上に移動する
         */
        private void ListItemMoveUp()
        {
            int index;

            try
            {
                index = this.getIndex();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + "項目を選択してください。");
                return;
            }

            // The top row cannot move up; it is reselected and refocused so the selection stays on
            // it.
            if (index == 0)
            {
                cliplistView.Items[0].Focused = true;
                cliplistView.Items[0].Selected = true;
                cliplistView.Focus();
                return;
            }

            // Rows with an empty subject are not moved.
            if (cliplistView.Items[index].SubItems[1].Text == string.Empty)
            {
                return;
            }

            // If the slot above has no content, the entry is copied up and the source's subject
            // and content are blanked; otherwise the two slots swap, so with index 4 the entries
            // at 3 and 4 trade places.
            if (DataControl.clipList[index - 1].cont == string.Empty)
            {
                DataControl.clipList[index - 1] = DataControl.clipList[index];
                DataControl.clipList[index].sbj = string.Empty;
                DataControl.clipList[index].cont = string.Empty;
            } else
            {
                DataControl.clipItem tempItem =
                    DataControl.clipList[index - 1];
                DataControl.clipList[index - 1] = DataControl.clipList[index];
                
                DataControl.clipList[index] = tempItem;
            }
            // Both touched rows turn red before the flag is set and renewList redraws them.
            this.listChangeEditColor(index);
            this.listChangeEditColor(index - 1);
            

            this.changeList();
            this.renewList();
        }

        /*
         * リスト内を下に移動する
         */
        private void ListItemMoveDown()
        {
            int index;

            try
            {
                index = this.getIndex();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + "項目を選択してください。");
                return;
            }

            // Index 9 is the last of the ten designer rows, so the bottom entry cannot move down
            // and is only reselected.
            if (index == 9)
            {
                cliplistView.Items[9].Focused = true;
                cliplistView.Items[9].Selected = true;
                cliplistView.Focus();
                return;
            }

            if (cliplistView.Items[index].SubItems[1].Text == string.Empty)
            {
                return;
            }

            // The same move-or-swap rule as ListItemMoveUp applies, toward index + 1.
            if (DataControl.clipList[index + 1].cont == string.Empty)
            {
                DataControl.clipList[index + 1] = DataControl.clipList[index];
                DataControl.clipList[index].sbj = string.Empty;
                DataControl.clipList[index].cont = string.Empty;
            }
            else
            {
                DataControl.clipItem tempItem =
                    DataControl.clipList[index + 1];
                DataControl.clipList[index + 1] = DataControl.clipList[index];
            
                DataControl.clipList[index] = tempItem;
            }

            this.listChangeEditColor(index);
            this.listChangeEditColor(index + 1);
            
            this.changeList();
            this.renewList();

        }

        /*
         * 項目タイトルでソートする
         */
        private void ListItemSort()
        {
            //一番上から空が無いように詰める
            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                // The first pass compacts entries to the top: each empty slot takes the next
                // filled one below, which is then blanked, so subjects "", b, "", a become b, a,
                // "", "".
                if (DataControl.clipList[i].sbj == string.Empty)
                {
                    for (int j = i + 1; j < DataControl.clipList.Length; j++)
                    {
                        if (DataControl.clipList[j].sbj != string.Empty)
                        {
                            DataControl.clipList[i] =
                                DataControl.clipList[j];
                            DataControl.clipList[j].sbj = string.Empty;
                            DataControl.clipList[j].cont = string.Empty;
                            break;
                        }
                    }
                }
            }

            //バブルソートを後ろから行う
            for (int i = 0; i < DataControl.clipList.Length; i++)
            {
                // The bubble pass runs from the bottom and skips empty slots as j, because an
                // empty subject compares lower than any text and would otherwise rise above filled
                // entries.
                for (int j = DataControl.clipList.Length -1; j > i; j--)
                {
                    if (DataControl.clipList[j].sbj != string.Empty)
                    {
                        int compareData;
                        // String.CompareTo compares using the current culture, and equal subjects
                        // fall back to comparing content; for b, a the step j = 1 finds a lower
                        // than b and swaps them to a, b.
                        compareData = DataControl.clipList[j].sbj.CompareTo(
                                      DataControl.clipList[j - 1].sbj);

                        if (compareData < 0)
                        {
                            DataControl.clipItem tempItem = 
                                DataControl.clipList[j - 1];
                            DataControl.clipList[j - 1] = 
                                DataControl.clipList[j];
                            DataControl.clipList[j] = tempItem;
                        }
                        else if (compareData == 0)
                        {
                            if (DataControl.clipList[j].cont.CompareTo(
                                DataControl.clipList[j - 1].cont) < 0)
                            {
                                DataControl.clipItem tempItem =
                                    DataControl.clipList[j - 1];
                                DataControl.clipList[j - 1] =
                                    DataControl.clipList[j];
                                DataControl.clipList[j] = tempItem;
                            }
                        }
                    }
                }
                // Every row from 0 to the end is painted red, empty ones included, since any of
                // them may have moved.
                this.listChangeEditColor(i);
            }

            this.changeList();
            this.renewList();
            
        }

        //イベント ここから－－－－－
        /*
         * Windowが閉じられたら行う処理
         */
        private void ClipWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing by any route, including End_Btn through Close, ends in MemClear with its
            // save prompt.
            MemClear();
        }

        /*
         * 終了ボタンを押したとき
         */
        private void End_Btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*
         * 内容確認を押したとき
         */
        private void Edit_Btn_Click(object sender, EventArgs e)
        {
            string sub = string.Empty;
            string contents = string.Empty;
            // When nothing is selected a message is shown, and the edit window still opens with
            // the empty strings.
            getClipDataToListView(
                ref sub,
                ref contents);

            ClipEditWindow cew = 
                new ClipEditWindow(
                    this, sub, contents, "OK");
            
            // The edit window is shown modeless, so this window stays usable while it is open.
            cew.Show();
            cew.Activate();
        }

        /*
         * 取り出しボタンが押された
         */
        private void DataGet_btn_Click(object sender, EventArgs e)
        {
            // 未選択ならば、選択できるようにウインドウを残す
            if (this.pasteClipBoard())
            {
                // The window is disposed after a copy and also after an empty row, which copies
                // nothing.
                this.MemClear();
            }
        }

        /*
         * キー入力制御
         */
        private void cliplistView_KeyDown(object sender, KeyEventArgs e)
        {
            // Return copies the slot and then closes the window through MemClear; with no slot
            // selected the window stays open.
            if (e.KeyCode == Keys.Return)
            {
                if (this.pasteClipBoard())
                {
                    this.MemClear();
                }
                return;
            }
            // Ctrl+V stores the clipboard text, Delete removes the selected entry, and Ctrl+Up and
            // Ctrl+Down move it one slot.
            if (e.KeyCode == Keys.V && 
                (ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.clipEntry();
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.delList();
                return;
            }
            if (e.KeyCode == Keys.Up && 
                (ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.ListItemMoveUp();
                return;
            }
            if (e.KeyCode == Keys.Down &&
                (ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.ListItemMoveDown();
                return;
            }

        }

        private void cliplistView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+上下キーをフォーカス移動ではなく、リストの移動に使う(Monoでは入力キー扱いされない)
            if (e.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                e.IsInputKey = true;
            }
        }

        private void cliplistView_KeyUp(object sender, KeyEventArgs e)
        {
            // By the time the key is released the selection has moved, so the preview follows
            // arrow navigation.
            if (e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Up)
            {
                this.dispContents();
            }
        }

        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.newFile();
        }

        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
           this.openListData();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveListData();
        }

        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveAsListData();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item calls MemClear directly rather than Close, so the save prompt and
            // disposal run from here.
            MemClear();
        }


        private void ファイルリストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 開いているファイルの件名一覧を表示する
            string readData = string.Empty;
            using (FileInOutClip file = new FileInOutClip())
            using (DataControl dataC = new DataControl())
            {
                // This reads the file saved at fileName rather than clipList, so unsaved edits are
                // not listed; if StringRead fails, the box shows whatever readData then holds.
                if (file.StringRead(fileName, ref readData))
                {
                    readData = dataC.StrToSubjectList(readData);
                }
            }
            DialogBox.showMsgBox(readData, DialogBox.MesgType.Info);
        }
        private void cliplistView_Click(object sender, EventArgs e)
        {
            // A mouse click can change the selection, so the preview is refreshed.
            this.dispContents();
        }

        private void cliplistView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string sub = string.Empty;
            string contents = string.Empty;
            getClipDataToListView(
                ref sub,
                ref contents);

        }

        /*
         * 項目タイトルをクリック
         * 項目名でソート
         */
        private void cliplistView_ColumnClick(
            object sender, ColumnClickEventArgs e)
        {

            // A click on any column header sorts by subject, since e.Column is not consulted.
            this.ListItemSort();

            return;
        }
        //イベント ここまで－－－－－

    }
}
