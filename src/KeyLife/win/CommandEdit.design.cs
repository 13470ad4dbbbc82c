/*
 * Designer half of CommandEdit. It creates the dialog's controls, places them, and limits the
 * command field to 255 characters and the path field to 500. Both text boxes and the form itself
 * share one pair of drag-and-drop handlers, and the click and key handlers are wired into the
 * other half. Dispose frees the components container when disposing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KeyLife.win
{
    public partial class CommandEdit : SubWindow
    {
        private System.ComponentModel.IContainer components;

        protected override void 
        Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(CommandEdit));
            this.AddOK = new System.Windows.Forms.Button();
            this.CmdInput = new System.Windows.Forms.TextBox();
            this.PathInput = new System.Windows.Forms.TextBox();
            this.AddCancel = new System.Windows.Forms.Button();
            this.CmdLabel = new System.Windows.Forms.Label();
            this.PathLabel = new System.Windows.Forms.Label();
            this.AttentionLabel = new System.Windows.Forms.Label();
            this.FileOpenBtn = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AddOK
            // 
            this.AddOK.Location = new System.Drawing.Point(130, 111);
            this.AddOK.Name = "AddOK";
            this.AddOK.Size = new System.Drawing.Size(75, 23);
            this.AddOK.TabIndex = 0;
            this.AddOK.Text = "追加";
            this.AddOK.UseVisualStyleBackColor = true;
            this.AddOK.Click += new System.EventHandler(this.AddOK_Click);
            // 
            // CmdInput
            // 
            this.CmdInput.AllowDrop = true;
            this.CmdInput.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdInput.Location = new System.Drawing.Point(66, 44);
            this.CmdInput.MaxLength = 255;
            this.CmdInput.Name = "CmdInput";
            this.CmdInput.Size = new System.Drawing.Size(220, 19);
            this.CmdInput.TabIndex = 2;
            this.CmdInput.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmdDragDrop);
            this.CmdInput.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmdDragEnter);
            this.CmdInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmdInput_KeyDown);
            // 
            // PathInput
            // 
            this.PathInput.AllowDrop = true;
            this.PathInput.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PathInput.Location = new System.Drawing.Point(66, 83);
            this.PathInput.MaxLength = 500;
            this.PathInput.Name = "PathInput";
            this.PathInput.Size = new System.Drawing.Size(220, 19);
            this.PathInput.TabIndex = 3;
            this.PathInput.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmdDragDrop);
            this.PathInput.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmdDragEnter);
            this.PathInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathInput_KeyDown);
            // 
            // AddCancel
            // 
            this.AddCancel.Location = new System.Drawing.Point(211, 111);
            this.AddCancel.Name = "AddCancel";
            this.AddCancel.Size = new System.Drawing.Size(75, 23);
            this.AddCancel.TabIndex = 4;
            this.AddCancel.Text = "キャンセル";
            this.AddCancel.UseVisualStyleBackColor = true;
            this.AddCancel.Click += new System.EventHandler(this.AddCancel_Click);
            // 
            // CmdLabel
            // 
            this.CmdLabel.AutoSize = true;
            this.CmdLabel.Location = new System.Drawing.Point(11, 48);
            this.CmdLabel.Name = "CmdLabel";
            this.CmdLabel.Size = new System.Drawing.Size(54, 12);
            this.CmdLabel.TabIndex = 5;
            this.CmdLabel.Text = "コマンド　：";
            // 
            // PathLabel
            // 
            this.PathLabel.AutoSize = true;
            this.PathLabel.Location = new System.Drawing.Point(11, 86);
            this.PathLabel.Name = "PathLabel";
            this.PathLabel.Size = new System.Drawing.Size(54, 12);
            this.PathLabel.TabIndex = 6;
            this.PathLabel.Text = "パス　　　：";
            // 
            // AttentionLabel
            // 
            this.AttentionLabel.AutoSize = true;
            this.AttentionLabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AttentionLabel.Location = new System.Drawing.Point(67, 66);
            this.AttentionLabel.Name = "AttentionLabel";
            this.AttentionLabel.Size = new System.Drawing.Size(222, 11);
            this.AttentionLabel.TabIndex = 7;
            this.AttentionLabel.Text = "(\"-\"システムコマンドで仕様している為、入力不可)";
            // 
            // FileOpenBtn
            // 
            this.FileOpenBtn.Location = new System.Drawing.Point(13, 111);
            this.FileOpenBtn.Name = "FileOpenBtn";
            this.FileOpenBtn.Size = new System.Drawing.Size(75, 23);
            this.FileOpenBtn.TabIndex = 8;
            this.FileOpenBtn.Text = "ファイルを開く";
            this.FileOpenBtn.UseVisualStyleBackColor = true;
            this.FileOpenBtn.Click += new System.EventHandler(this.FileOpenBtn_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "すべてのファイル (*.*)|*.*";
            this.openFileDialog.InitialDirectory = "c:\\";
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "選択してはいよ。";
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label.Location = new System.Drawing.Point(10, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(232, 33);
            this.label.TabIndex = 9;
            this.label.Text = "ファイルを開く、又はドラッグ＆ドロップでコマンドとパスを設定して下さい。";
            // 
            // CommandEdit
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(301, 146);
            this.Controls.Add(this.label);
            this.Controls.Add(this.FileOpenBtn);
            this.Controls.Add(this.AttentionLabel);
            this.Controls.Add(this.PathLabel);
            this.Controls.Add(this.CmdLabel);
            this.Controls.Add(this.AddCancel);
            this.Controls.Add(this.PathInput);
            this.Controls.Add(this.CmdInput);
            this.Controls.Add(this.AddOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CommandEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "コマンド追加";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommandEdit_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmdDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmdDragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandEdit_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The runtime code renames this button to "ChgOK" to mark change mode, so its Name is read
        /// as state.
        /// </summary>
        private Button AddOK;     //登録OKボタン(フォームデザイナ)
        private TextBox CmdInput;     //コマンド名入力(フォームデザイナ)
        private TextBox PathInput;    //パス名入力(フォームデザイナ)
        private Button AddCancel;    //登録キャンセルボタン(フォームデザイナ)
        private Label CmdLabel;     //コマンド名テキスト(フォームデザイナ)
        private Label PathLabel;    //パステキスト(フォームデザイナ)
        private Label AttentionLabel;    //入力コマンドの注意テキスト(フォームデザイナ)
        private Button FileOpenBtn;
        private OpenFileDialog openFileDialog;
        private Label label;
        #endregion

    }
}
