/*
 * Dialog that adds a command (a name plus a file or folder path) or changes an existing one. The
 * constructor sets the mode by the OK button's Name: "AddOK" for add, or "ChgOK" for change, which
 * also pre-fills the fields and keeps the old name and the settings window. MemClear, FormClosed
 * and AddOK_Click all branch on that Name. Name and path can be typed, dropped (a .lnk is resolved
 * through FunctionFacade) or picked in the open-file dialog, and Enter in either field acts as OK.
 * OK sends the mode, name, path and old name to FunctionFacade.EditCommandItem and closes only
 * when no error text comes back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.src.lib;

namespace KeyLife.win
{
    public partial class CommandEdit : SubWindow
    {
        // 設定画面のフォーム情報
        private SettingWindow swobj;
        // データグリッドビューで選択した行の内容を格納
        private String chgCmd;

        // サブウインドウのコンストラクタ
        public CommandEdit()
        {
            InitializeComponent();
            // Only the add constructor sets TopMost; change mode leaves the designer default.
            TopMost = true;
            AddOK.Select(); //フォーカスをOKに合わせる。
            chgCmd = String.Empty;
        }
        
        // サブウインドウのコンストラクタ(コマンドを変更したい場合用)
        public CommandEdit(String changeCommand, String changePath, SettingWindow obj)
        {
            InitializeComponent();

            AddOK.Select(); //フォーカスをOKに合わせる。

            CmdInput.Text  = changeCommand;
            PathInput.Text = changePath;

            // Text is set twice here and the later Japanese caption is the one shown. The Name
            // "ChgOK" is the change-mode marker that the other methods test.
            AddOK.Text   = "Change";
            AddOK.Name   = "ChgOK";
            this.Text    = "コマンド変更";
            AddOK.Text   = "変更";
            // The original name is kept so that EditCommandItem receives it even if the user edits
            // CmdInput.
            chgCmd       = changeCommand;
            // swobj is only set here, so in add mode it stays null; AddOK_Click reaches it only in
            // change mode.
            swobj        = obj;
        }

        // サブウインドウが持つオブジェクトを解放する。
        protected override
        void MemClear()
        {
            // 変更ボタン押下時は、フォームを閉じて解放する。
            if  (AddOK.Name == "ChgOK")
            {
                // In change mode the form is closed, disposed and then collected. Add mode defers
                // to SubWindow.MemClear.
                Close();
                Dispose();
                GC.Collect();
            }
            else
            {
                base.MemClear();
            };
        }

        private void CommandEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Change mode is already closing here, and its MemClear would call Close again, so
            // only add mode runs MemClear.
            if (AddOK.Name != "ChgOK")
            {
                MemClear();
            }
        }

        // 登録ボタン押下時の動作
        private void 
        AddOK_Click(object sender, System.EventArgs e)
        {
            String comandStr = CmdInput.Text;
            String pathStr = PathInput.Text;
            // The mode defaults to add and switches to change only when the button carries the
            // "ChgOK" Name.
            Int32 addModeFlg = DataCommon.EDIT_TYPE_ADD;
            String errMsg = String.Empty;

            // 登録と変更で動作を変更(登録：AddOK, 変更ChgOK)
            if (AddOK.Name == "ChgOK")
            {
                addModeFlg = DataCommon.EDIT_TYPE_CHANGE;
            }

            using (FunctionFacade ff = new FunctionFacade())
            {
                errMsg = ff.EditCommandItem(addModeFlg, comandStr, pathStr, chgCmd);
            }

            // EditCommandItem returns an empty string on success. Any other text is shown as a
            // warning and the dialog stays open so the input can be corrected.
            if (errMsg == String.Empty)
            {
                if (addModeFlg == DataCommon.EDIT_TYPE_CHANGE)
                {
                    // The settings window is refreshed before Hide and MemClear, because in change
                    // mode MemClear disposes this form.
                    swobj.setChangeCommandData();
                }
                this.Hide();
                MemClear();
            }
            else
            {
                DialogBox.showMsgBox(errMsg, "KeyLife:注意", DialogBox.MesgType.Warn);
            }   
        }
        
        // キャンセルボタン押下時の動作
        private void 
        AddCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();

            // Cancel stores nothing. In change mode MemClear still closes and disposes the form.
            MemClear();  
        }
        
        // ドラッグ＆ドロップ時の動作。
        private void CmdDragDrop(object sender, DragEventArgs e)
        {
            int length = 0;
            // アタッチされたアイテムがドロップされた時に実行される
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped item is used; any other items are ignored.
                String[] path = (String[])e.Data.GetData(DataFormats.FileDrop);
                String fileName = Path.GetFileName(path[0]);
                String commandStr = fileName;
                String filePath = path[0];

                // The test is > 0, so a name with no dot or with its only dot at the start
                // (".txt") is kept whole. For "my.tool.exe" the split gives ["my","tool","exe"],
                // the loop rebuilds "my.tool", and "exe" is passed to IsShortCutLink.
                if (fileName.LastIndexOf(".") > 0)
                {
                    String[] splitWork = fileName.Split('.');
                    commandStr = splitWork[0];
                    length = splitWork.Length;
                    if (splitWork.Length > 2)
                    {
                        for (int i = 1; i < (length - 1); i++)
                        {
                            commandStr = commandStr + "." + splitWork[i];
                        }
                    }

                    using (FunctionFacade ff = new FunctionFacade())
                    {
                        if (ff.IsShortCutLink(splitWork[(length - 1)]))
                        {
                            // ショートカットリンク(*.lnk)ならば、リンク先のパスを取得する。
                            filePath = ff.GetShortCutLink(path[0]);

                            // リンク解決に失敗したら、ショートカットの情報で補正
                            if (filePath == path[0])
                            {
                                // When the returned path equals the dropped one, the link was not
                                // resolved, so the name keeps its extension, for example
                                // "app.lnk".
                                commandStr = fileName;
                            }
                        }
                    }
                }

                // ファイルの存在チェック。
                if (!File.Exists(filePath) && !Directory.Exists(filePath))
                {
                    // The drop is rejected only when the path is neither a file nor a folder. The
                    // return leaves both fields unchanged and skips moving focus to OK.
                    String mes = "登録するファイル、またはフォルダが存在しません。";
                    DialogBox.showMsgBox(mes, DialogBox.MesgType.Warn);
                    return;
                }
                else
                {
                    CmdInput.Text  = commandStr;
                    PathInput.Text = filePath;
                }
            }
            AddOK.Select(); //フォーカスをOKに合わせる。
        }

        // ドラッグ＆ドロップ時の操作を補助する
        private void CmdDragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted here; the FileDrop format is checked only on drop.
            e.Effect = DragDropEffects.All;
            AddOK.Select(); //フォーカスをOKに合わせる。
        }

        // 「ファイルを開く」ボタン押下時の動作
        private void FileOpenBtn_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path keeps the full file name. The command name is cut after the last
                // backslash and before the last dot, so "C:\tools\app.v2.exe" gives "app.v2", and
                // a name without a dot stays whole.
                String filePath = openFileDialog.FileName.Trim();
                String commandStr = openFileDialog.FileName.Trim();
                Int32 length = 0;
                length = commandStr.LastIndexOf(@"\");
                commandStr = commandStr.Substring(length + 1);
                length = commandStr.LastIndexOf(".");
                if (-1 != length)
                {
                    commandStr = commandStr.Remove(length);
                }
                CmdInput.Text  = commandStr;
                PathInput.Text = filePath;
            }
        }

        // コマンド入力欄のキー入力処理
        private void CmdInput_KeyDown(object sender, KeyEventArgs e)
        {
            // ENTERキーならば、OKボタン押下として扱う
            if (e.KeyCode == Keys.Enter)
            {
                // Returning here means Enter is never passed to IsInputableKey.
                AddOK_Click(sender, EventArgs.Empty);
                return;
            }

            // 入力できないキーは無視する
            using (FunctionFacade ff = new FunctionFacade())
            {
                if (!ff.IsInputableKey(e))
                {
                    // Suppressed keys never reach CmdInput, so IsInputableKey alone decides which
                    // characters a command name can contain.
                    e.SuppressKeyPress = true;
                }
            }
        }

        // レイアウトに対するキー入力処理
        private void CommandEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // ENTERキーならば、OKボタン押下として扱う
            if (e.KeyCode == Keys.Enter)
            {
                AddOK_Click(sender, EventArgs.Empty);
            }
        }

        // パス入力欄のキー入力処理
        private void PathInput_KeyDown(object sender, KeyEventArgs e)
        {
            // ENTERキーならば、OKボタン押下として扱う
            if (e.KeyCode == Keys.Enter)
            {
                AddOK_Click(sender, EventArgs.Empty);
            }
        }
    }
}
