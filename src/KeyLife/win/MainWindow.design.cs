/*
 * Designer half of MainWindow: InputBox fills a half-transparent, topmost tool window that is
 * hidden from the taskbar and suggests entries from a custom source. Equal minimum and maximum
 * heights of 36 fix the height. A tray icon carries a context menu with four command items.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace KeyLife.win
{
    public partial class MainWindow : Form
    {
        private System.ComponentModel.IContainer components;
        private NotifyIcon TaskIcon;
        private ContextMenuStrip TaskMenuStrip;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ToolStripMenuItem 設定ToolStripMenuItem;
        private ToolStripMenuItem バージョンToolStripMenuItem;
        private ToolStripMenuItem コマンド追加ToolStripMenuItem;
        //入力用テキストボックスの宣言
        public TextBox InputBox;

        protected override void 
        Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       void
        InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
      this.InputBox = new System.Windows.Forms.TextBox();
      this.TaskIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.TaskMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.コマンド追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TaskMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // InputBox
      // 
      this.InputBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.InputBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.InputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.InputBox.CausesValidation = false;
      this.InputBox.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.InputBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.InputBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.InputBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.InputBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.InputBox.Location = new System.Drawing.Point(3, 3);
      this.InputBox.Margin = new System.Windows.Forms.Padding(0);
      this.InputBox.MaximumSize = new System.Drawing.Size(2000, 15);
      this.InputBox.MaxLength = 255;
      this.InputBox.MinimumSize = new System.Drawing.Size(10, 15);
      this.InputBox.Name = "InputBox";
      this.InputBox.Size = new System.Drawing.Size(236, 15);
      this.InputBox.TabIndex = 1;
      this.InputBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_Down);
      this.InputBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InputBox_PreviewKeyDown);
      // 
      // TaskIcon
      // 
      this.TaskIcon.ContextMenuStrip = this.TaskMenuStrip;
      this.TaskIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TaskIcon.Icon")));
      this.TaskIcon.Text = "KeyLife";
      this.TaskIcon.Visible = true;
      this.TaskIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TaskIcon_MouseDoubleClick);
      // 
      // TaskMenuStrip
      // 
      this.TaskMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定ToolStripMenuItem,
            this.コマンド追加ToolStripMenuItem,
            this.バージョンToolStripMenuItem,
            this.終了ToolStripMenuItem});
      this.TaskMenuStrip.Name = "TaskMenuStrip";
      this.TaskMenuStrip.ShowImageMargin = false;
      this.TaskMenuStrip.Size = new System.Drawing.Size(105, 92);
      // 
      // 設定ToolStripMenuItem
      // 
      this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
      this.設定ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
      this.設定ToolStripMenuItem.Text = "設定";
      this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
      // 
      // コマンド追加ToolStripMenuItem
      // 
      this.コマンド追加ToolStripMenuItem.Name = "コマンド追加ToolStripMenuItem";
      this.コマンド追加ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
      this.コマンド追加ToolStripMenuItem.Text = "コマンド追加";
      this.コマンド追加ToolStripMenuItem.Click += new System.EventHandler(this.コマンド追加ToolStripMenuItem_Click);
      // 
      // バージョンToolStripMenuItem
      // 
      this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
      this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
      this.バージョンToolStripMenuItem.Text = "バージョン";
      this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
      // 
      // 終了ToolStripMenuItem
      // 
      this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
      this.終了ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
      this.終了ToolStripMenuItem.Text = "アプリの終了";
      this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
      // 
      // MainWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.HotTrack;
      this.ClientSize = new System.Drawing.Size(242, 20);
      this.ControlBox = false;
      this.Controls.Add(this.InputBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(2000, 36);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(150, 36);
      this.Name = "MainWindow";
      this.Opacity = 0.5D;
      this.Padding = new System.Windows.Forms.Padding(3);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.TopMost = true;
      this.Deactivate += new System.EventHandler(this.DeActive);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
      this.TaskMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

      }
    }
}
