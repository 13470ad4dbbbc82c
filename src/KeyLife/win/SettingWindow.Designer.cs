namespace KeyLife.win
{
	partial class SettingWindow
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.TextBox OpacityTxt;
		private System.Windows.Forms.Label TransparencyLab1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button renew_btn;
		private System.Windows.Forms.Button del_btn;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label DispPositionlabel;
		private System.Windows.Forms.ComboBox DispPositionComboBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox DispPositionDefcheckBox;
		private System.Windows.Forms.TextBox HotKeytextBox;
		private System.Windows.Forms.Button ColorSetBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.TabControl SettingTabCtl;
		private System.Windows.Forms.TabPage ScreenSetTab;
		private System.Windows.Forms.TabPage CmdSetTab;
		private System.Windows.Forms.CheckBox StartUpChkBox;
		private System.Windows.Forms.TabPage ClipSetTab;
		private System.Windows.Forms.ListView CmdListView;
		private System.Windows.Forms.ColumnHeader CmdColumn;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox ClipFileTxtBox;
		private System.Windows.Forms.OpenFileDialog openClipFileDialog;
		private System.Windows.Forms.Button OpenClipFileBtn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingWindow));
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OpacityTxt = new System.Windows.Forms.TextBox();
			this.TransparencyLab1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.StartUpChkBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ColorSetBtn = new System.Windows.Forms.Button();
			this.DispPositionDefcheckBox = new System.Windows.Forms.CheckBox();
			this.DispPositionComboBox = new System.Windows.Forms.ComboBox();
			this.DispPositionlabel = new System.Windows.Forms.Label();
			this.renew_btn = new System.Windows.Forms.Button();
			this.del_btn = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdListView = new System.Windows.Forms.ListView();
			this.CmdColumn = new System.Windows.Forms.ColumnHeader();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.HotKeytextBox = new System.Windows.Forms.TextBox();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.SettingTabCtl = new System.Windows.Forms.TabControl();
			this.CmdSetTab = new System.Windows.Forms.TabPage();
			this.ScreenSetTab = new System.Windows.Forms.TabPage();
			this.ClipSetTab = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.OpenClipFileBtn = new System.Windows.Forms.Button();
			this.ClipFileTxtBox = new System.Windows.Forms.TextBox();
			this.openClipFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SettingTabCtl.SuspendLayout();
			this.CmdSetTab.SuspendLayout();
			this.ScreenSetTab.SuspendLayout();
			this.ClipSetTab.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(132, 277);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(75, 23);
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "OK";
			this.OKBtn.UseVisualStyleBackColor = true;
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.Location = new System.Drawing.Point(213, 277);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "キャンセル";
			this.CancelBtn.UseVisualStyleBackColor = true;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// OpacityTxt
			// 
			this.OpacityTxt.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.OpacityTxt.Location = new System.Drawing.Point(67, 84);
			this.OpacityTxt.Name = "OpacityTxt";
			this.OpacityTxt.Size = new System.Drawing.Size(30, 19);
			this.OpacityTxt.TabIndex = 3;
			this.OpacityTxt.Text = "100";
			this.OpacityTxt.TextChanged += new System.EventHandler(this.OpacityTxt_TextChanged);
			this.OpacityTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpacityTxt_KeyDown);
			this.OpacityTxt.Leave += new System.EventHandler(this.OpacityTxt_Leave);
			// 
			// TransparencyLab1
			// 
			this.TransparencyLab1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TransparencyLab1.Location = new System.Drawing.Point(6, 84);
			this.TransparencyLab1.Name = "TransparencyLab1";
			this.TransparencyLab1.Size = new System.Drawing.Size(59, 18);
			this.TransparencyLab1.TabIndex = 5;
			this.TransparencyLab1.Text = "不透明度：";
			this.TransparencyLab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.StartUpChkBox);
			this.groupBox1.Controls.Add(this.OpacityTxt);
			this.groupBox1.Controls.Add(this.TransparencyLab1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ColorSetBtn);
			this.groupBox1.Controls.Add(this.DispPositionDefcheckBox);
			this.groupBox1.Controls.Add(this.DispPositionComboBox);
			this.groupBox1.Controls.Add(this.DispPositionlabel);
			this.groupBox1.Location = new System.Drawing.Point(6, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(260, 168);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "表示設定";
			// 
			// StartUpChkBox
			// 
			this.StartUpChkBox.AutoSize = true;
			this.StartUpChkBox.Location = new System.Drawing.Point(8, 131);
			this.StartUpChkBox.Name = "StartUpChkBox";
			this.StartUpChkBox.Size = new System.Drawing.Size(136, 16);
			this.StartUpChkBox.TabIndex = 9;
			this.StartUpChkBox.Text = "スタートアップに登録する";
			this.StartUpChkBox.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(6, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 20);
			this.label1.TabIndex = 19;
			this.label1.Text = "背景色：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ColorSetBtn
			// 
			this.ColorSetBtn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ColorSetBtn.Location = new System.Drawing.Point(67, 63);
			this.ColorSetBtn.Name = "ColorSetBtn";
			this.ColorSetBtn.Size = new System.Drawing.Size(44, 19);
			this.ColorSetBtn.TabIndex = 18;
			this.ColorSetBtn.UseVisualStyleBackColor = true;
			this.ColorSetBtn.Click += new System.EventHandler(this.ColorSetBtn_Click);
			// 
			// DispPositionDefcheckBox
			// 
			this.DispPositionDefcheckBox.AutoSize = true;
			this.DispPositionDefcheckBox.Location = new System.Drawing.Point(8, 44);
			this.DispPositionDefcheckBox.Name = "DispPositionDefcheckBox";
			this.DispPositionDefcheckBox.Size = new System.Drawing.Size(167, 16);
			this.DispPositionDefcheckBox.TabIndex = 10;
			this.DispPositionDefcheckBox.Text = "表示位置を任意の位置にする";
			this.DispPositionDefcheckBox.UseVisualStyleBackColor = true;
			this.DispPositionDefcheckBox.CheckedChanged += new System.EventHandler(this.DispPositionDefcheckBox_CheckedChanged);
			// 
			// DispPositionComboBox
			// 
			this.DispPositionComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DispPositionComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DispPositionComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.DispPositionComboBox.Items.AddRange(new object[] {
				"左上",
				"左下",
				"まんなか",
				"右上",
				"右下"});
			this.DispPositionComboBox.Location = new System.Drawing.Point(71, 18);
			this.DispPositionComboBox.Name = "DispPositionComboBox";
			this.DispPositionComboBox.Size = new System.Drawing.Size(113, 20);
			this.DispPositionComboBox.TabIndex = 7;
			this.DispPositionComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DispPositionComboBox_KeyDown);
			// 
			// DispPositionlabel
			// 
			this.DispPositionlabel.AutoSize = true;
			this.DispPositionlabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DispPositionlabel.Location = new System.Drawing.Point(6, 22);
			this.DispPositionlabel.Name = "DispPositionlabel";
			this.DispPositionlabel.Size = new System.Drawing.Size(59, 12);
			this.DispPositionlabel.TabIndex = 6;
			this.DispPositionlabel.Text = "表示位置：";
			// 
			// renew_btn
			// 
			this.renew_btn.Location = new System.Drawing.Point(164, 197);
			this.renew_btn.Name = "renew_btn";
			this.renew_btn.Size = new System.Drawing.Size(42, 19);
			this.renew_btn.TabIndex = 7;
			this.renew_btn.Text = "変更";
			this.renew_btn.UseVisualStyleBackColor = true;
			this.renew_btn.Click += new System.EventHandler(this.renew_btn_Click);
			// 
			// del_btn
			// 
			this.del_btn.Location = new System.Drawing.Point(212, 197);
			this.del_btn.Name = "del_btn";
			this.del_btn.Size = new System.Drawing.Size(42, 19);
			this.del_btn.TabIndex = 8;
			this.del_btn.Text = "削除";
			this.del_btn.UseVisualStyleBackColor = true;
			this.del_btn.Click += new System.EventHandler(this.del_btn_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.del_btn);
			this.groupBox2.Controls.Add(this.renew_btn);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(260, 222);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "コマンドの編集";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CmdListView);
			this.panel1.Location = new System.Drawing.Point(6, 18);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 173);
			this.panel1.TabIndex = 9;
			// 
			// CmdListView
			// 
			this.CmdListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CmdListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.CmdColumn});
			this.CmdListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CmdListView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CmdListView.FullRowSelect = true;
			this.CmdListView.GridLines = true;
			this.CmdListView.Location = new System.Drawing.Point(0, 0);
			this.CmdListView.Name = "CmdListView";
			this.CmdListView.Size = new System.Drawing.Size(248, 173);
			this.CmdListView.TabIndex = 8;
			this.CmdListView.UseCompatibleStateImageBehavior = false;
			this.CmdListView.View = System.Windows.Forms.View.Details;
			this.CmdListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmdListView_KeyDown);
			this.CmdListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CmdListView_MouseDoubleClick);
			// 
			// CmdColumn
			// 
			this.CmdColumn.Text = "コマンド";
			this.CmdColumn.Width = 237;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.HotKeytextBox);
			this.groupBox3.Location = new System.Drawing.Point(6, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(260, 48);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ホットキー設定";
			// 
			// HotKeytextBox
			// 
			this.HotKeytextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.HotKeytextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.HotKeytextBox.Location = new System.Drawing.Point(6, 18);
			this.HotKeytextBox.MaxLength = 0;
			this.HotKeytextBox.Name = "HotKeytextBox";
			this.HotKeytextBox.ReadOnly = true;
			this.HotKeytextBox.Size = new System.Drawing.Size(248, 19);
			this.HotKeytextBox.TabIndex = 0;
			this.HotKeytextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HotKeytextBox_KeyDown);
			this.HotKeytextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HotKeytextBox_KeyUp);
			// 
			// SettingTabCtl
			// 
			this.SettingTabCtl.Controls.Add(this.CmdSetTab);
			this.SettingTabCtl.Controls.Add(this.ScreenSetTab);
			this.SettingTabCtl.Controls.Add(this.ClipSetTab);
			this.SettingTabCtl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SettingTabCtl.Location = new System.Drawing.Point(12, 12);
			this.SettingTabCtl.Name = "SettingTabCtl";
			this.SettingTabCtl.SelectedIndex = 0;
			this.SettingTabCtl.Size = new System.Drawing.Size(280, 260);
			this.SettingTabCtl.TabIndex = 9;
			// 
			// CmdSetTab
			// 
			this.CmdSetTab.Controls.Add(this.groupBox2);
			this.CmdSetTab.Location = new System.Drawing.Point(4, 22);
			this.CmdSetTab.Name = "CmdSetTab";
			this.CmdSetTab.Padding = new System.Windows.Forms.Padding(3);
			this.CmdSetTab.Size = new System.Drawing.Size(272, 234);
			this.CmdSetTab.TabIndex = 1;
			this.CmdSetTab.Text = "コマンド";
			this.CmdSetTab.UseVisualStyleBackColor = true;
			// 
			// ScreenSetTab
			// 
			this.ScreenSetTab.Controls.Add(this.groupBox3);
			this.ScreenSetTab.Controls.Add(this.groupBox1);
			this.ScreenSetTab.Location = new System.Drawing.Point(4, 22);
			this.ScreenSetTab.Name = "ScreenSetTab";
			this.ScreenSetTab.Padding = new System.Windows.Forms.Padding(3);
			this.ScreenSetTab.Size = new System.Drawing.Size(272, 234);
			this.ScreenSetTab.TabIndex = 0;
			this.ScreenSetTab.Text = "画面";
			this.ScreenSetTab.UseVisualStyleBackColor = true;
			// 
			// ClipSetTab
			// 
			this.ClipSetTab.Controls.Add(this.groupBox4);
			this.ClipSetTab.Location = new System.Drawing.Point(4, 22);
			this.ClipSetTab.Name = "ClipSetTab";
			this.ClipSetTab.Padding = new System.Windows.Forms.Padding(3);
			this.ClipSetTab.Size = new System.Drawing.Size(272, 234);
			this.ClipSetTab.TabIndex = 2;
			this.ClipSetTab.Text = "クリップ";
			this.ClipSetTab.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.OpenClipFileBtn);
			this.groupBox4.Controls.Add(this.ClipFileTxtBox);
			this.groupBox4.Location = new System.Drawing.Point(6, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(260, 62);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "groupBox4";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "クリップファイル：";
			// 
			// OpenClipFileBtn
			// 
			this.OpenClipFileBtn.Location = new System.Drawing.Point(179, 30);
			this.OpenClipFileBtn.Name = "OpenClipFileBtn";
			this.OpenClipFileBtn.Size = new System.Drawing.Size(75, 19);
			this.OpenClipFileBtn.TabIndex = 1;
			this.OpenClipFileBtn.Text = "ファイルを開く";
			this.OpenClipFileBtn.UseVisualStyleBackColor = true;
			this.OpenClipFileBtn.Click += new System.EventHandler(this.OpenClipFileBtn_Click);
			// 
			// ClipFileTxtBox
			// 
			this.ClipFileTxtBox.Location = new System.Drawing.Point(8, 30);
			this.ClipFileTxtBox.Name = "ClipFileTxtBox";
			this.ClipFileTxtBox.Size = new System.Drawing.Size(165, 19);
			this.ClipFileTxtBox.TabIndex = 0;
			this.ClipFileTxtBox.Text = "command.cs";
			// 
			// openClipFileDialog
			// 
			this.openClipFileDialog.FileName = "openFileDialog";
			this.openClipFileDialog.Filter = "クリップファイル (*.cb)|*.cb";
			this.openClipFileDialog.InitialDirectory = "C:\\";
			this.openClipFileDialog.Title = "クリップのファイルを選択してはいよ。";
			// 
			// SettingWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(303, 312);
			this.Controls.Add(this.SettingTabCtl);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SettingWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "設定";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingWindow_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.SettingTabCtl.ResumeLayout(false);
			this.CmdSetTab.ResumeLayout(false);
			this.ScreenSetTab.ResumeLayout(false);
			this.ClipSetTab.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
