/*
 * Edits one clip slot. It opens with the subject and contents passed in and remembers the slot the
 * clip window had selected. The store button writes both texts into DataControl at that slot and
 * has the clip window refresh its rows before this form closes.
 */
using System;
using System.Windows.Forms;
using clip;
using KeyLife.win;

namespace KeyLife.src.option.clip.win
{
    /// <summary>
    /// クリップの内容確認・編集画面
    /// </summary>
    public class ClipEditWindow : Form
    {
        private ClipWindow cwobj;       //クリップ一覧画面
        private int editIndex;          //編集するクリップの番号(-1：未選択)
        private TextBox SubjectTxt;     //件名
        private TextBox ContentsTxt;    //内容
        private Button EntryBtn;        //格納ボタン

        public ClipEditWindow(ClipWindow owner, string subject, string contents, string buttonText)
        {
            InitializeComponent();
            cwobj = owner;
            SubjectTxt.Text = subject;
            ContentsTxt.Text = contents;
            EntryBtn.Text = buttonText;
            try
            {
                // Any exception from getIndex leaves editIndex at -1 with the button disabled, so
                // the button never stores into a missing slot.
                editIndex = owner.getIndex();
            }
            catch
            {
                // 未選択の場合は格納できない
                editIndex = -1;
                EntryBtn.Enabled = false;
            }
        }

        private void InitializeComponent()
        {
            this.SubjectTxt = new TextBox();
            this.ContentsTxt = new TextBox();
            this.EntryBtn = new Button();
            this.SuspendLayout();
            this.SubjectTxt.Location = new System.Drawing.Point(12, 12);
            this.SubjectTxt.Size = new System.Drawing.Size(271, 19);
            this.ContentsTxt.Location = new System.Drawing.Point(12, 37);
            this.ContentsTxt.Multiline = true;
            this.ContentsTxt.ScrollBars = ScrollBars.Vertical;
            this.ContentsTxt.Size = new System.Drawing.Size(271, 180);
            this.EntryBtn.Location = new System.Drawing.Point(208, 223);
            this.EntryBtn.Size = new System.Drawing.Size(75, 23);
            this.EntryBtn.Click += new EventHandler(this.EntryBtn_Click);
            this.ClientSize = new System.Drawing.Size(297, 258);
            this.Controls.Add(this.SubjectTxt);
            this.Controls.Add(this.ContentsTxt);
            this.Controls.Add(this.EntryBtn);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "内容確認";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /*
         * ボタン押下：編集内容をクリップに格納する
         */
        private void EntryBtn_Click(object sender, EventArgs e)
        {
            DataControl.clipItem item;
            item.sbj = SubjectTxt.Text;
            item.cont = ContentsTxt.Text;
            using (DataControl dataC = new DataControl())
            {
                dataC.EditListItem(item, editIndex);
            }
            cwobj.changeList();
            cwobj.listChangeEditColor(editIndex);
            cwobj.renewList();
            this.Close();
        }
    }
}
