/*
 * Sits between the forms and the settings, command-list and hotkey logic. Forms call its instance
 * methods, and each call opens short-lived SettingFacade, ListManagement or CommonCheck objects.
 * Results go back into the main window held in the static mwobj. Settings live in
 * SettingFacade.nowSetInfo, which several methods read or change in place before the file is
 * written. Startup runs mainWinInitial once mwobj is assigned, and text typed in the input box
 * goes through execCmd. execCmd either runs a dash-prefixed system command or starts the path
 * registered for the command, while one static subWindow slot keeps one settings or command-edit
 * window at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using KeyLife.src.lib;
using KeyLife.src.set;
using KeyLife.win;

namespace KeyLife.src
{
    /// <summary>
    /// 画面とロジックをつなぐ窓口
    /// </summary>
    class FunctionFacade : IDisposable
    {
        /// <summary>
        /// メインウィンドウ
        /// </summary>
        public static MainWindow mwobj;

        /// <summary>
        /// 開いているサブウィンドウ(設定・コマンド編集)
        /// </summary>
        static Form subWindow;

        /// <summary>
        /// ヘルプファイル(実行ファイルと同じ場所)
        /// </summary>
        static readonly string HELP_FILE = Path.Combine(Application.StartupPath, "help.txt");

        /// <summary>
        /// スタートアップ登録先のレジストリ
        /// </summary>
        const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        #region メインウィンドウ

        /// <summary>
        /// 起動時の初期化：設定の反映、コマンドリストの読込、ホットキーの登録
        /// </summary>
        public void mainWinInitial()
        {
            // Settings come first: readSetFile also replaces SettingFacade.nowSetInfo, which
            // setHotKey below reads for the hotkey string.
            using (SettingFacade sf = new SettingFacade())
            {
                setWindowInfo(sf.readSetFile());
            }
            using (ListManagement lm = new ListManagement())
            {
                // Loads the command file into the list that UpdateCmdList then copies into the
                // input box's completion.
                lm.readFileToCmdList();
            }
            UpdateCmdList();
            setHotKey();
        }

        /// <summary>
        /// 設定をファイルに保存する
        /// </summary>
        public void saveSettinInfo()
        {
            // 移動・幅の変更の後にResizeEndが来ない環境(MonoのX11)でも、今の位置と幅を残す
            SettingInfo si = SettingFacade.nowSetInfo;
            // si is the same object as nowSetInfo, so whatever ChangePosition and ChangeSize
            // record into nowSetInfo is part of what is written below; comparing with the stored
            // posX/posY and size skips that step when nothing moved.
            if (mwobj.Location != new Point(si.posX, si.posY))
            {
                ChangePosition();
            }
            if (mwobj.Width != si.size)
            {
                ChangeSize();
            }
            using (SettingFacade sf = new SettingFacade())
            {
                sf.writeSetFile(si);
            }
        }

        /// <summary>
        /// 設定をメインウィンドウに反映する
        /// </summary>
        private void setWindowInfo(SettingInfo si)
        {
            mwobj.Width = si.size;
            mwobj.Location = new Point(si.posX, si.posY);
            // FromArgb(int) takes the top byte as alpha, which is zero for a six-hex-digit colour
            // such as 0x336699; the outer call forces alpha to 255 so the background is opaque.
            mwobj.BackColor = Color.FromArgb(255, Color.FromArgb(si.color));
            // Opacity wants a fraction, so the 0–100 percentage is divided: trans 50 becomes 0.5.
            mwobj.Opacity = si.trans / 100;
        }

        /// <summary>
        /// 移動した位置を任意の位置として設定に残す
        /// </summary>
        public void ChangePosition()
        {
            using (SettingFacade sf = new SettingFacade())
            {
                // Any manual move switches the position from a named placement to the free one
                // before SetPosition reapplies nowSetInfo; this works on nowSetInfo in place and
                // does not write the file.
                SettingFacade.nowSetInfo.posStr = "Free";
                SettingFacade.nowSetInfo.freePosition = true;
                new SetPosition(sf).setData(SettingFacade.nowSetInfo);
            }
        }

        /// <summary>
        /// 変更した幅を設定に残す
        /// </summary>
        public void ChangeSize()
        {
            using (SettingFacade sf = new SettingFacade())
            {
                // The current width becomes the size string, and SetSize gets DEF_SET_WIN_SIZE to
                // fall back on, as in SettingFacade.setSetData.
                SettingFacade.nowSetInfo.sizeStr = mwobj.Width.ToString();
                new SetSize(sf, DataCommon.DEF_SET_WIN_SIZE).setData(SettingFacade.nowSetInfo);
            }
        }

        /// <summary>
        /// コマンドを実行する
        /// 戻り値：false 実行できなかった
        /// </summary>
        public bool execCmd(string cmd)
        {
            using (CommonCheck cc = new CommonCheck())
            {
                // A system command never falls through to the path lookup: an unrecognised one
                // that isSysCommand accepts makes execSysCmd return false, so execCmd returns
                // false without starting anything.
                if (cc.isSysCommand(cmd))
                {
                    return execSysCmd(cmd);
                }
            }

            // If starting the stored path throws, the main window stays visible and false goes
            // back to the caller.
            if (!startPath(SearchCommandPathOnMainList(cmd)))
            {
                return false;
            }
            // Only a successful launch hides the main window; system commands leave it as it is.
            mwobj.Hide();
            return true;
        }

        /// <summary>
        /// ファイル・フォルダ・プログラムを開く
        /// 戻り値：false 開けなかった
        /// </summary>
        private bool startPath(string path)
        {
            // Every exception from Process.Start is swallowed and reported only as false; the help
            // file is opened the same way.
            try
            {
                Process.Start(path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// システムコマンド("-"始まり)を実行する
        /// </summary>
        private bool execSysCmd(string cmd)
        {
            switch (cmd)
            {
                // -setting and -addCommand share the one subWindow slot. If either window is open
                // it is brought forward instead, so -setting while a command editor is open
                // activates the editor.
                case "-setting":
                    if (!activateSubWindow())
                    {
                        new SettingWindow().Show();
                    }
                    break;
                case "-addCommand":
                    if (!activateSubWindow())
                    {
                        new CommandEdit().Show();
                    }
                    break;
                case "-version":
                    DialogBox.showMsgBox("KeyLife Version " + Application.ProductVersion, DialogBox.MesgType.Info);
                    break;
                case "-exit":
                    Application.Exit();
                    break;
                // The clip window is not kept in subWindow, so each -clip opens another one.
                case "-clip":
                    new ClipWindow().Show();
                    break;
                case "-help":
                    // File.Exists short-circuits first, and a failed start of an existing file
                    // gets the same message in the input box.
                    if (!File.Exists(HELP_FILE) || !startPath(HELP_FILE))
                    {
                        mwobj.InputBox.Text = "の～へるぷふぁいる！！";
                        mwobj.setInputBox(Color.Red, Color.White);
                    }
                    break;
                // Unknown names return false here and therefore from execCmd.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// コマンドリストを入力欄の補完に反映する
        /// </summary>
        public void UpdateCmdList()
        {
            // Completion needs only names, so each ListItemFull is cut down to its Command field;
            // Num and Path are not copied.
            List<DataCommon.SubCmdListItem> subList = new List<DataCommon.SubCmdListItem>();
            foreach (DataCommon.ListItemFull item in GetMainCmdList())
            {
                DataCommon.SubCmdListItem sub;
                sub.Command = item.Command;
                subList.Add(sub);
            }
            mwobj.SetCmdListToInputBox(subList);
        }

        #endregion

        #region サブウィンドウ・ホットキー

        public void setSubWindow(Form sw)
        {
            subWindow = sw;
        }

        public void clearSubWindow()
        {
            subWindow = null;
        }

        /// <summary>
        /// サブウィンドウが開いていれば前面に出す
        /// 戻り値：true 開いていた
        /// </summary>
        private bool activateSubWindow()
        {
            // A disposed form still referenced here counts as closed, so a window closed without
            // clearSubWindow does not block opening a new one.
            if (subWindow == null || subWindow.IsDisposed)
            {
                return false;
            }
            subWindow.Activate();
            return true;
        }

        /// <summary>
        /// 画面を開く(CmdChange：コマンド変更)
        /// 戻り値：false コマンド編集中で開けない
        /// </summary>
        public bool runForm(string formName, string command, string path, SettingWindow obj)
        {
            // Only CmdChange is handled. A settings window in subWindow does not block it; only a
            // live CommandEdit does. The caller's SettingWindow is passed into the new editor.
            if (formName != "CmdChange" || (subWindow is CommandEdit && !subWindow.IsDisposed))
            {
                return false;
            }
            new CommandEdit(command, path, obj).Show();
            return true;
        }

        public void setHotKey()
        {
            // Registers the hotkey from the current settings, so nowSetInfo must already be
            // loaded.
            new klHotKey().setHotKey(SettingFacade.nowSetInfo.hotkeyStr);
        }

        public void delHotKey()
        {
            new klHotKey().deleteHotKey();
        }

        /// <summary>
        /// 押されたキーのホットキー名と修飾キー名を取得
        /// </summary>
        public void CheckUseHotKey(KeyEventArgs e, out string key, out string modKey)
        {
            klHotKey hk = new klHotKey();
            // KeyValueは修飾キーを含む実装(Mono)があるため、キーコードを渡す
            hk.ConvertKeyName(e.KeyCode, (int)e.KeyCode, out key);
            // Modifier names come from KeyData, which carries the Shift/Ctrl/Alt bits alongside
            // the key.
            hk.ConvertModKeyName(e.KeyData, out modKey);
        }

        #endregion

        #region 設定

        /// <summary>
        /// 現在の設定(スタートアップ登録の有無を含む)
        /// </summary>
        public SettingInfo getSetData()
        {
            // CreateSubKey opens the per-user Run key, creating it if absent. The startup flag is
            // true when a value named after the product exists there, whatever its data, and it is
            // written into nowSetInfo itself, which is then returned.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                SettingFacade.nowSetInfo.startUpLink = rk.GetValue(Application.ProductName) != null;
            }
            return SettingFacade.nowSetInfo;
        }

        /// <summary>
        /// 設定画面の内容をチェックして反映・保存する
        /// 戻り値：false 入力内容が不正
        /// </summary>
        public bool ReflectSetInfo(SettingInfo si)
        {
            using (SettingFacade sf = new SettingFacade())
            {
                // Nothing is applied unless every check passes; on failure the window, hotkey,
                // registry and file stay unchanged.
                if (!sf.checkSetData(si))
                {
                    return false;
                }
                // The order is: convert strings to values, apply them to the window, swap the
                // hotkey, update the Run entry, then write the file, which also makes si the
                // current settings.
                sf.setSetData(si);
                setWindowInfo(si);
                new klHotKey().changeHotKey(si.hotkeyStr);

                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RUN_KEY))
                {
                    if (si.startUpLink)
                    {
                        // The value name is the product name and its data is the running
                        // executable's path.
                        rk.SetValue(Application.ProductName, Application.ExecutablePath);
                    }
                    else
                    {
                        // Passing false for throwOnMissingValue makes removal a no-op when no
                        // entry exists.
                        rk.DeleteValue(Application.ProductName, false);
                    }
                }
                sf.writeSetFile(si);
            }
            return true;
        }

        #endregion

        #region コマンド

        /// <summary>
        /// コマンドの追加・変更
        /// 戻り値：エラーメッセージ(正常時は空)
        /// </summary>
        public string EditCommandItem(int mode, string command, string path, string oldCommand)
        {
            using (CommonCheck cc = new CommonCheck())
            using (ListManagement lm = new ListManagement())
            {
                // Only the command is trimmed for storage; the path is checked trimmed but passed
                // on as given.
                command = command.Trim();
                // Checks run in a fixed order and the first failure's message is returned: empty
                // name, system-command prefix, forbidden characters, duplicate, empty path.
                if (command == string.Empty)
                {
                    return "コマンドが入力されていません。";
                }
                if (cc.isSysCommand(command))
                {
                    return "\"-\"で始まるコマンドは登録できません。";
                }
                if (cc.CheckInputDataWin(command))
                {
                    return "コマンドに使用できない文字が含まれています。";
                }
                // In change mode a name equal to oldCommand ignoring case is not a clash, so an
                // entry can keep its name or change only its case.
                if (lm.ExistCommand(command)
                    && !(mode == DataCommon.EDIT_TYPE_CHANGE && String.Compare(command, oldCommand, true) == 0))
                {
                    return "すでに登録されているコマンドです。";
                }
                if (path.Trim() == string.Empty)
                {
                    return "パスが入力されていません。";
                }

                // Any mode other than EDIT_TYPE_ADD is handled as a change of oldCommand.
                if (mode == DataCommon.EDIT_TYPE_ADD)
                {
                    lm.addCommand(command, path);
                }
                else
                {
                    lm.changeCommand(oldCommand, command, path);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// コマンドの削除
        /// 戻り値：エラーメッセージ(正常時は空)
        /// </summary>
        public string DeleteCommandItem(string command)
        {
            using (ListManagement lm = new ListManagement())
            {
                // A missing command returns a message instead of deleting, so deleting the same
                // name twice gives an error the second time.
                if (!lm.ExistCommand(command))
                {
                    return "選択したコマンドは登録されていません。";
                }
                lm.deleteCommand(command);
            }
            return string.Empty;
        }

        public bool isCommandInList(string command)
        {
            using (ListManagement lm = new ListManagement())
            {
                return lm.ExistCommand(command);
            }
        }

        /// <summary>
        /// コマンドのパス(入力時の文字列)を取得
        /// </summary>
        public string SearchCommandPathOnMainList(string command)
        {
            using (ListManagement lm = new ListManagement())
            using (CommonDataFormat cdf = new CommonDataFormat())
            {
                // The path stored for the command is passed through getRunPathStr, and that string
                // is what execCmd starts.
                return cdf.getRunPathStr(lm.getPathByCommand(command));
            }
        }

        public List<DataCommon.ListItemFull> GetMainCmdList()
        {
            using (ListManagement lm = new ListManagement())
            {
                return lm.GetMainCmdList();
            }
        }

        /// <summary>
        /// 拡張子がショートカット(lnk)か
        /// </summary>
        public bool IsShortCutLink(string extension)
        {
            // The extension is expected without its dot and compared ignoring case: "LNK" matches,
            // ".lnk" does not.
            return String.Compare(extension, "lnk", true) == 0;
        }

        /// <summary>
        /// ショートカット(.lnk)のリンク先を取得(読めなければ引数のパス)
        /// Shell Link形式：ヘッダ(76byte)、IDリスト、LinkInfoのローカルパス
        /// </summary>
        public string GetShortCutLink(string path)
        {
            // Any read or index error, including a truncated file, lands in the catch and returns
            // the given path.
            try
            {
                byte[] lnk = File.ReadAllBytes(path);
                // LinkFlags sit at offset 0x14: bit 0x02 means a LinkInfo block exists, and bit
                // 0x01 means an ID list comes before it.
                int flags = BitConverter.ToInt32(lnk, 0x14);
                int pos = 0x4C;
                // The first four bytes hold the header size, which must be 0x4C (76). Without
                // LinkInfo there is no local path to read.
                if (BitConverter.ToInt32(lnk, 0) != 0x4C || (flags & 0x02) == 0)
                {
                    return path;
                }
                if ((flags & 0x01) != 0)
                {
                    // The ID list starts with its own 2-byte size, which does not count itself: an
                    // empty list of size 2 moves pos from 76 to 80.
                    pos += 2 + BitConverter.ToUInt16(lnk, pos);    //IDリストを飛ばす
                }
                // LinkInfo flags are at offset 8 of the block; bit 0x01 means a volume ID and a
                // local base path are present.
                if ((BitConverter.ToInt32(lnk, pos + 8) & 0x01) == 0)
                {
                    return path;                                    //ローカルパスなし
                }
                // Offset 16 of LinkInfo holds the local path's offset from the block start: with a
                // block at 80 and an offset of 45, the path starts at byte 125 and runs to the
                // next zero byte.
                int start = pos + BitConverter.ToInt32(lnk, pos + 16);
                // With no zero byte, IndexOf returns -1, the negative length makes GetString
                // throw, and the catch returns the original path.
                int end = Array.IndexOf(lnk, (byte)0, start);
                // Decoded with Encoding.Default, the same encoding the test's Shortcut builder
                // uses.
                return Encoding.Default.GetString(lnk, start, end - start);
            }
            catch
            {
                return path;
            }
        }

        #endregion

        #region キー入力

        /// <summary>
        /// コマンド名に入力できるキーか
        /// </summary>
        public bool IsInputableKey(KeyEventArgs e)
        {
            using (CommonCheck cc = new CommonCheck())
            {
                // CheckKeyDataWinBadCode reports a forbidden key, so the result is inverted: true
                // means the key may be typed.
                return !cc.CheckKeyDataWinBadCode(e);
            }
        }

        /// <summary>
        /// 数字入力欄に入力できるキーか
        /// </summary>
        public bool IsInputNumberKey(KeyEventArgs e)
        {
            using (CommonCheck cc = new CommonCheck())
            {
                // Digits are accepted, and so are the other keys CheckKeyDataEtc accepts.
                return cc.CheckKeyDataNum(e) || cc.CheckKeyDataEtc(e);
            }
        }

        /// <summary>
        /// 数値を範囲内に丸める
        /// </summary>
        public string AdjustInputNum(string text, int max, int min)
        {
            using (CommonCheck cc = new CommonCheck())
            {
                // max comes before min, both in this method's parameters and in the call.
                return cc.CheckDataLimit(text, max, min);
            }
        }

        #endregion

        public void Dispose()
        {
            // Nothing is released; implementing IDisposable lets the class sit in using blocks.
            GC.SuppressFinalize(this);
        }
    }
}
