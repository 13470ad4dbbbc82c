using KeyLife.win;

namespace KeyLife.win
{
    partial class ClipWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "4",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "5",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "6",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "7",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "8",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "9",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "10",
            ""}, -1);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルリストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cliplistView = new System.Windows.Forms.ListView();
            this.col_No = new System.Windows.Forms.ColumnHeader();
            this.col_sub = new System.Windows.Forms.ColumnHeader();
            this.col_cont = new System.Windows.Forms.ColumnHeader();
            this.Edit_Btn = new System.Windows.Forms.Button();
            this.PreviewText = new System.Windows.Forms.TextBox();
            this.DataGet_btn = new System.Windows.Forms.Button();
            this.End_Btn = new System.Windows.Forms.Button();
            this.Label = new System.Windows.Forms.Label();
            this.FileNameLibel = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.表示ToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(297, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "メニュー一覧";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.新規作成ToolStripMenuItem.Text = "新規作成";
            this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.開くToolStripMenuItem.Text = "開く";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            this.名前を付けて保存ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.名前を付けて保存ToolStripMenuItem.Text = "名前を付けて保存";
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルリストToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // ファイルリストToolStripMenuItem
            // 
            this.ファイルリストToolStripMenuItem.Name = "ファイルリストToolStripMenuItem";
            this.ファイルリストToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.ファイルリストToolStripMenuItem.Text = "ファイルリスト";
            this.ファイルリストToolStripMenuItem.Click += new System.EventHandler(this.ファイルリストToolStripMenuItem_Click);
            // 
            // cliplistView
            // 
            this.cliplistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_No,
            this.col_sub,
            this.col_cont});
            this.cliplistView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cliplistView.FullRowSelect = true;
            this.cliplistView.GridLines = true;
            this.cliplistView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this.cliplistView.LabelWrap = false;
            this.cliplistView.Location = new System.Drawing.Point(12, 54);
            this.cliplistView.MultiSelect = false;
            this.cliplistView.Name = "cliplistView";
            this.cliplistView.Scrollable = false;
            this.cliplistView.ShowItemToolTips = true;
            this.cliplistView.Size = new System.Drawing.Size(271, 159);
            this.cliplistView.TabIndex = 0;
            this.cliplistView.UseCompatibleStateImageBehavior = false;
            this.cliplistView.View = System.Windows.Forms.View.Details;
            this.cliplistView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.cliplistView_AfterLabelEdit);
            this.cliplistView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cliplistView_KeyDown);
            this.cliplistView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cliplistView_KeyUp);
            this.cliplistView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cliplistView_PreviewKeyDown);
            this.cliplistView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.cliplistView_ColumnClick);
            this.cliplistView.Click += new System.EventHandler(this.cliplistView_Click);
            // 
            // col_No
            // 
            this.col_No.Text = "No";
            this.col_No.Width = 29;
            // 
            // col_sub
            // 
            this.col_sub.Text = "項目";
            this.col_sub.Width = 220;
            // 
            // col_cont
            // 
            this.col_cont.Text = "コンテンツ";
            this.col_cont.Width = 0;
            // 
            // Edit_Btn
            // 
            this.Edit_Btn.Location = new System.Drawing.Point(12, 307);
            this.Edit_Btn.Name = "Edit_Btn";
            this.Edit_Btn.Size = new System.Drawing.Size(80, 23);
            this.Edit_Btn.TabIndex = 4;
            this.Edit_Btn.Text = "内容確認";
            this.Edit_Btn.UseVisualStyleBackColor = true;
            this.Edit_Btn.Click += new System.EventHandler(this.Edit_Btn_Click);
            // 
            // PreviewText
            // 
            this.PreviewText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.PreviewText.Location = new System.Drawing.Point(12, 219);
            this.PreviewText.Multiline = true;
            this.PreviewText.Name = "PreviewText";
            this.PreviewText.ReadOnly = true;
            this.PreviewText.Size = new System.Drawing.Size(271, 82);
            this.PreviewText.TabIndex = 7;
            // 
            // DataGet_btn
            // 
            this.DataGet_btn.Location = new System.Drawing.Point(98, 307);
            this.DataGet_btn.Name = "DataGet_btn";
            this.DataGet_btn.Size = new System.Drawing.Size(80, 23);
            this.DataGet_btn.TabIndex = 8;
            this.DataGet_btn.Text = "取り出し";
            this.DataGet_btn.UseVisualStyleBackColor = true;
            this.DataGet_btn.Click += new System.EventHandler(this.DataGet_btn_Click);
            // 
            // End_Btn
            // 
            this.End_Btn.Location = new System.Drawing.Point(223, 307);
            this.End_Btn.Name = "End_Btn";
            this.End_Btn.Size = new System.Drawing.Size(60, 23);
            this.End_Btn.TabIndex = 9;
            this.End_Btn.Text = "終了";
            this.End_Btn.UseVisualStyleBackColor = true;
            this.End_Btn.Click += new System.EventHandler(this.End_Btn_Click);
            // 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.Location = new System.Drawing.Point(12, 35);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(95, 12);
            this.Label.TabIndex = 10;
            this.Label.Text = "開いているファイル：";
            // 
            // FileNameLibel
            // 
            this.FileNameLibel.Location = new System.Drawing.Point(113, 35);
            this.FileNameLibel.Name = "FileNameLibel";
            this.FileNameLibel.Size = new System.Drawing.Size(170, 12);
            this.FileNameLibel.TabIndex = 11;
            this.FileNameLibel.Text = "xxxxx.cb";
            // 
            // ClipWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(297, 339);
            this.Controls.Add(this.FileNameLibel);
            this.Controls.Add(this.Label);
            this.Controls.Add(this.PreviewText);
            this.Controls.Add(this.DataGet_btn);
            this.Controls.Add(this.End_Btn);
            this.Controls.Add(this.cliplistView);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.Edit_Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "ClipWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "クリップ一覧";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClipWindow_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルリストToolStripMenuItem;
        private System.Windows.Forms.ListView cliplistView;
        private System.Windows.Forms.ColumnHeader col_No;
        private System.Windows.Forms.Button Edit_Btn;
        private System.Windows.Forms.TextBox PreviewText;
        private System.Windows.Forms.Button DataGet_btn;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.Button End_Btn;
        private System.Windows.Forms.Label Label;
        private System.Windows.Forms.Label FileNameLibel;
        private System.Windows.Forms.ColumnHeader col_sub;
        private System.Windows.Forms.ColumnHeader col_cont;




    }
}
