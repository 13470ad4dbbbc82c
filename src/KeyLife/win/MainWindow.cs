/*
 * Small always-on-top launcher bar: a command name typed into InputBox is run on Enter through
 * FunctionFacade.execCmd. The registered hotkey toggles the bar, and losing activation hides it.
 * The constructor publishes the form in the static FunctionFacade.mwobj before mainWinInitial
 * runs. After a drag or resize ends, the position and size are stored through ChangePosition and
 * ChangeSize; the moving flag set in OnMove limits position saves to real moves. Settings are
 * saved on closing, and the tray menu items send fixed "-" commands to execCmd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using KeyLife.src;
using KeyLife.src.lib;

namespace KeyLife.win
{
    public partial class MainWindow : Form
    {
        // ウインドウ移動フラグ
        private Boolean moving;

        public MainWindow()
        {
            InitializeComponent();

            // Set before mainWinInitial, so any use of FunctionFacade.mwobj during that call sees
            // this form.
            FunctionFacade.mwobj = this;

            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.mainWinInitial();
            }

            // デバック用
            this.Activate();

            GC.Collect();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            //タスクトレイのアイコン削除
            TaskIcon.Visible = false;

            // Settings are saved each time the form closes, after the tray icon has been hidden.
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.saveSettinInfo();
            }
        }

        //非アクティブ状態になった場合
        private void DeActive(object sender, EventArgs e)
        {
            //フォームの非表示処理
            if (OwnedForms.Length == 0)
            {
                // The bar stays visible while it owns an open form. The input is cleared and IME
                // switched off in every case.
                this.Hide();
            }
            InputBox.Text = String.Empty;
            InputBox.ImeMode = ImeMode.Off;
            this.ImeMode = ImeMode.Off;
        }

        // テキストボックスでキーが押された時の処理
        private void Key_Down(object sender, KeyEventArgs e)
        {
            // The text is trimmed, then compared case-insensitively against the two error texts.
            // While one of them is shown, the next key clears it and resets the colours instead of
            // running a command.
            String mes = InputBox.Text.Trim();

            // エラーメッセージ表示中ならばクリアする
            if (   String.Compare("の～こまんど！！", mes, true) == 0
                || String.Compare("の～へるぷふぁいる！！", mes, true) == 0)
            {
                InputBox.Text = string.Empty;
                setInputBox(Color.Black, Color.White);
                return;
            }

            // Enter runs a command only when the box has text; a key pressed in an empty box just
            // resets the colours.
            if (InputBox.Text != string.Empty)
            {
                if (e.KeyCode == Keys.Return)
                {
                    bool execCrr = false;
                    using (FunctionFacade ff = new FunctionFacade())
                    {
                        execCrr = ff.execCmd(mes);
                    }

                    // A false result shows the error text in red, which the check above clears on
                    // the next key press.
                    if (execCrr == false)
                    {
                        InputBox.Text = "の～こまんど！！";
                        setInputBox(Color.Red, Color.White);    // テキストボックスの表示色を変更
                    }
                }
            }
            else
            {
                setInputBox(Color.Black, Color.White);           // テキストボックスの表示色を変更
            }
        }

        // テキストボックスでキーが押された時の処理
        private void InputBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) 
            {
                // Tab becomes a Down key stroke and Shift+Tab an Up key stroke, sent through
                // SendKeys.
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    SendKeys.Send("{UP}");
                }
                else
                {
                    SendKeys.Send("{DOWN}");
                }
            }
        }

      // ホットキーによる動作を定義する
      protected override void WndProc(ref Message message)
      {
        // ホットキーのメッセージ取得

        base.WndProc(ref message);
        // The hotkey is recognised only when WParam equals DataCommon.HOTKEY_ID. Each press
        // toggles between hiding (with the colours reset) and showing with activation.
        if (message.Msg == DataCommon.WM_HOTKEY
            && (int)message.WParam == DataCommon.HOTKEY_ID)
        {        
            if (this.Visible)
            {
                this.Hide();
                setInputBox(Color.Black, Color.White);     // テキストボックスの表示色を変更
            }
            else
            {
                this.Show();
                this.Activate();
            }
        }

        // This runs after base.WndProc because FormDragMove rewrites the hit-test result that base
        // has already computed.
        FormDragMove(ref message);
      }

      // フォームをドラッグで移動させるためのメッセージ処理
      private void FormDragMove(ref Message m)
      {
          if (m.Msg == DataCommon.WM_NCHITTEST)
          {
              if (m.Result.ToInt32() == DataCommon.HTCLIENT)
              {
                  // A hit on the form's own client area, such as the 3-pixel padding around
                  // InputBox, is reported as the title bar, so dragging there moves the window.
                  m.Result = (IntPtr)DataCommon.HTCAPTION;
              }
          }
      }
      //-----------------------------------------------------------------------------
      // テキストボックスの表示色を設定する
      // 引数には、ForeColor、BackgroundColorが入る。
      //-----------------------------------------------------------------------------
      public void setInputBox(Color foreColor,Color BackColor)
      {
        InputBox.ForeColor = foreColor;
        InputBox.BackColor = BackColor;
      }

        // ウインドウを移動し終わった時の動作
        protected override
        void OnMove(EventArgs e)
        {
            base.OnMove(e);
            if (Visible)
            {
                // Only moves made while visible set the flag, so positioning a hidden form does
                // not trigger a position save.
                moving = true;
            }
        }

        // ウインドウのサイズ変更・移動を終えたら、
        // 位置とサイズを反映する。
        protected override
        void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);

            // ウインドウが最大化or最小化の場合は、処理しない。
            if (   WindowState == FormWindowState.Maximized
                || WindowState == FormWindowState.Minimized)
            {
                // Maximised and minimised states return early, so neither position nor size is
                // stored for them.
                return;
            }

            // This FunctionFacade is disposed explicitly at the end instead of through using.
            // Position is saved only after a real move, while size is saved after every resize
            // end.
            FunctionFacade ff = new FunctionFacade();
            FunctionFacade.mwobj = this;
            if (moving)
            {
                ff.ChangePosition();
                moving = false;
            }
            ff.ChangeSize();
            ff.Dispose();
        }

        // 現在登録されているコマンドリストの
        // コマンド部にリストに格納された文字列を料理して
        // 埋め込む。
        public
        void SetCmdListToInputBox(List<DataCommon.SubCmdListItem> entrylist)
        {
            // The list is cleared first so that removed commands drop out of the suggestions;
            // afterwards it holds exactly the command names of entrylist.
            InputBox.AutoCompleteCustomSource.Clear();

            foreach (DataCommon.SubCmdListItem item in entrylist)
            {
                InputBox.AutoCompleteCustomSource.Add(item.Command);
            }
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FunctionFacade ff = new FunctionFacade())
            {
                // The tray menu items run fixed commands through execCmd, the same path as typed
                // text.
                ff.execCmd("-exit");
            }
        }

        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.execCmd("-version");
            }
        }

        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.execCmd("-setting");
            }
        }

        private void コマンド追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.execCmd("-addCommand");
            }
        }

        private void TaskIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            using (FunctionFacade ff = new FunctionFacade())
            {
                // A double-click on the tray icon runs the same "-setting" command as the settings
                // menu item.
                ff.execCmd("-setting");
            }
        }
    }
}
