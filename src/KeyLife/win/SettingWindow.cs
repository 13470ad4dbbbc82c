/*
 * Loads the stored settings through a short-lived FunctionFacade, shows them in the controls, and
 * lets the user edit the hotkey, opacity, display position, background colour, startup link and
 * the command list. OKBtn_Click builds a new SettingInfo from the controls and hands it to
 * ReflectSetInfo. On success it clears the sub-window and disposes the form; on failure it keeps
 * the window open. The command tab reloads its list from GetMainCmdList after each successful
 * delete. The hotkey box builds its text from KeyDown and KeyUp events, which share hKeyList and
 * preKeyName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using KeyLife.src;
using KeyLife.src.lib;

namespace KeyLife.win
{
	// ==============================================================
	// (2010/03/29)作成
	/// <summary>
	/// 設定画面入力クラス
	/// </summary>
	// --------------------------------------------------------------
	public partial class SettingWindow : SubWindow
	{
		// ==============================================================
		// <フィールド>
		SettingInfo setInfo;//画面設定情報
		/// <summary>
		/// Short names of the keys currently held in the hotkey box: KeyDown adds a name and KeyUp
		/// removes it, so repeated KeyDown events for a key held down are ignored.
		/// </summary>
		List<string> hKeyList = new List<string>();
		/// <summary>
		/// Last non-modifier key pressed, kept so that a later modifier press can still be shown as
		/// "modifier + key" while that key is held; its KeyUp clears it.
		/// </summary>
		string preKeyName = string.Empty;
		// </フィールド>

		// ==============================================================
		// (2010/03/29)作成
		/// <summary>
		/// 設定画面入力クラスコンストラクタ
		/// </summary>
		// --------------------------------------------------------------
		public SettingWindow()
		{
			// Must run first, because setWindowItems writes into the controls it creates.
			InitializeComponent();
			using(FunctionFacade fm = new FunctionFacade()){
				setInfo = fm.getSetData();
				setWindowItems( setInfo );
			}
			// When DataCommon.CLIP is false the clip tab is disposed, which also removes it from
			// SettingTabCtl.
			if( ! DataCommon.CLIP ) this.ClipSetTab.Dispose();
			setChangeCommandData();
			this.CmdListView.Focus();
			// Clears the sub-window when the form closes; CloseWindowOKBtn makes the same
			// clearSubWindow call on the OK path.
			this.Closed += delegate{
				using(FunctionFacade fm = new FunctionFacade()){
					fm.clearSubWindow();
				}
			};
		}


		// ==============================================================
		// (2010/04/13)作成
		// --------------------------------------------------------------
		private void setWindowItems(SettingInfo si)
		{
			string posStr = si.posStr;
			this.HotKeytextBox.Text = si.hotkeyStr;
			this.OpacityTxt.Text = si.transStr;
			// A free position overrides the stored position text with "Free".
			if( si.freePosition )
			{
				this.DispPositionComboBox.Enabled = false;
				this.DispPositionlabel.Enabled = false;
				this.DispPositionDefcheckBox.Checked = true;
				posStr = "Free";
			}
			this.DispPositionComboBox.Text = posStr;
			// Forces the alpha to 255 so the button shows the stored colour fully opaque, whatever
			// the top byte of si.color holds.
			this.ColorSetBtn.BackColor = Color.FromArgb(
				255,
				Color.FromArgb( si.color )
			);
			this.StartUpChkBox.Checked = si.startUpLink;
		}


		// ==============================================================
		// (2010/03/29)作成
		// --------------------------------------------------------------
		void SettingWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.MemClear();
		}

		// ==============================================================
		// (2010/03/29)作成
		// --------------------------------------------------------------
		void OKBtn_Click(object sender, EventArgs e)
		{
			SettingInfo si = new SettingInfo();
			using(FunctionFacade fm = new FunctionFacade()){
				si.hotkeyStr = HotKeytextBox.Text;
				si.transStr = OpacityTxt.Text;
				si.posStr = DispPositionComboBox.Text;
				si.freePosition = DispPositionDefcheckBox.Checked;
				// Masking with 0xFFFFFF drops the alpha byte, so an opaque 0xFFFF8000 becomes
				// 0xFF8000 and is stored as "FF8000"; ToString("X") adds no leading zeros, so pure
				// blue becomes "FF".
				int icolor = ColorSetBtn.BackColor.ToArgb() & 0xFFFFFF ;
				si.colorStr = icolor.ToString("X");
				// Size cannot be edited on this form, so it is carried over from the settings
				// loaded in the constructor.
				si.size = setInfo.size;
				si.sizeStr = setInfo.sizeStr;
				si.startUpLink = StartUpChkBox.Checked;
				string errStr;
				// When ReflectSetInfo rejects the input, the window stays open and the controls
				// are refilled from si, the object built above.
				if( ! fm.ReflectSetInfo( si ) )
				{
					errStr = "内容が正しく入力されていません";
					DialogBox.showMsgBox( errStr, DialogBox.MesgType.Warn );
					setWindowItems(si);
					return;
				}
			}

			CloseWindowOKBtn();
		}
		
		// ==============================================================
		// (2010/03/29)作成
		// --------------------------------------------------------------
		private void CloseWindowOKBtn()
		{
			using(FunctionFacade fm = new FunctionFacade()){
				fm.clearSubWindow();
			}
			this.Dispose();
			GC.Collect();
		}


		// ==============================================================
		// (2010/03/29)作成
		// --------------------------------------------------------------
		void CancelBtn_Click(object sender, EventArgs e)
		{
			this.MemClear();
		}

		// ==============================================================
		// (2010/03/29)作成
		// --------------------------------------------------------------
		void FormClose(object sender, FormClosedEventArgs e)
		{
			this.MemClear();
		}

		/// <summary>
		/// SelectedIndices[0] throws when nothing is selected; the catch turns that into -1, which
		/// both callers treat as "no selection".
		/// </summary>
		private int getIndex()
		{
			try{
				return CmdListView.SelectedIndices[0];
			}catch{
				return -1;
			}
		}


		private string getCmdName(int index)
		{
			// Reads only the first column, which holds the command text written by
			// setChangeCommandData.
			return CmdListView.Items[index].SubItems[0].Text;
		}

		private void changeCmdDisp()
		{
			int index;
			string targetCmd = string.Empty;
			string modTargetPath = string.Empty;
			bool flg = false;


			index = getIndex();
			if(index == -1)
			{
				// 未選択警告
				string errMes1 = "変更するコマンドが選択されていません";
				DialogBox.showMsgBox( errMes1, DialogBox.MesgType.Warn );
				return;
			}
			targetCmd = getCmdName(index);

			using( FunctionFacade ff = new FunctionFacade() ){
				// Checks the facade's list rather than the list view, which can still show a
				// command that is gone.
				if( ! ff.isCommandInList( targetCmd ) ){
					string errMes2 = "選択したコマンドが、すでに削除されています。";
					DialogBox.showMsgBox( errMes2, DialogBox.MesgType.Warn );
					return;
				}
				modTargetPath = ff.SearchCommandPathOnMainList( targetCmd );
				// A false result shows the warning below, whose text blames a command addition in
				// progress.
				flg = ff.runForm("CmdChange", targetCmd, modTargetPath, this);
			}
			if(flg) return;
			string errMes3 = "コマンド追加中のため、修正できませんでした。";
			DialogBox.showMsgBox( errMes3, DialogBox.MesgType.Warn );
		}

		private void deleteCommand()
		{
			int index;
			string targetCmd = string.Empty;
			string result = string.Empty;


			index = getIndex();
			if(index == -1)
			{
				// 警告
				string errorMes = "削除するコマンドが選択されていません。";
				DialogBox.showMsgBox( errorMes, DialogBox.MesgType.Warn );
				return;
			}
			targetCmd = getCmdName(index);


			using(FunctionFacade ff = new FunctionFacade()){
				result = ff.DeleteCommandItem(targetCmd);
				// An empty string means the delete succeeded; any other value is a message to
				// show, and the list is then left unchanged.
				if( string.Empty != result )
				{
					DialogBox.showMsgBox( result, DialogBox.MesgType.Warn );
					return;
				}
			}

			this.setChangeCommandData();
		}

		void renew_btn_Click(object sender, EventArgs e)
		{
			changeCmdDisp();
		}

		void del_btn_Click(object sender, EventArgs e)
		{
			deleteCommand();
		}


		/// <summary>
		/// Clears the list view before reloading, so repeated calls do not duplicate rows; each
		/// command becomes one single-column item.
		/// </summary>
		public void setChangeCommandData ()
		{
			List<DataCommon.ListItemFull> cmdList = new List<DataCommon.ListItemFull>();

			this.CmdListView.Items.Clear();
			using (FunctionFacade ff = new FunctionFacade ()) {
				cmdList = ff.GetMainCmdList ();
			}
			for (int i = 0; i < cmdList.Count; i++) {
				string command = cmdList[i].Command;
				string[] item = new string[] {
					command
				};
				this.CmdListView.Items.Add(new ListViewItem(item));
			}
			cmdList = null;
		}

		void CmdListView_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter and Delete do the same as the change and delete buttons.
			if(e.KeyCode == Keys.Return)
			{
				changeCmdDisp();
			} else if(e.KeyCode == Keys.Delete)
			{
				deleteCommand();
			}
		}

		void CmdListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			changeCmdDisp();
		}

		// --------------------------------------------------------------
		void HotKeytextBox_KeyDown ( object sender, KeyEventArgs e )
		{
			string showKeyList = string.Empty;
			showKeyList = getHotKeyDispStr( e );
			if ( showKeyList == string.Empty ) {
				// カーソル移動キー、ファンクションキー以外
				return;
			}
			// The box is read-only, so its text changes only here and only when getHotKeyDispStr
			// returns a non-empty string.
			this.HotKeytextBox.Text = showKeyList;
		}

		// --------------------------------------------------------------
		void HotKeytextBox_KeyUp ( object sender, KeyEventArgs e )
		{
			string shortKey = string.Empty;
			string modKey = string.Empty;
			using (FunctionFacade ff = new FunctionFacade ()) {
				ff.CheckUseHotKey ( e, out shortKey, out modKey );
			}
			if ( shortKey == string.Empty ) {
				// カーソル移動キー、ファンクションキー以外
				return;
			}

			//除く作業
			if ( hKeyList.IndexOf ( shortKey ) >= 0 ) {
				hKeyList.Remove ( shortKey );
			}
			if ( shortKey == preKeyName ) {
				// キーが離れたので、直前キー無し
				preKeyName = string.Empty;
			}
		}

		// ==============================================================
		// (2010/04/07)作成
		// --------------------------------------------------------------
		private string getHotKeyDispStr(KeyEventArgs e)
		{
			string showKeyList = string.Empty;
			string shortKey = string.Empty;
			string modKey = string.Empty;
			using (FunctionFacade ff = new FunctionFacade ()) {
				ff.CheckUseHotKey ( e, out shortKey, out modKey );
			}
			if ( shortKey == string.Empty ) {
				return string.Empty;
			}

			// A key already in hKeyList is a repeated KeyDown while held, so the display is left
			// unchanged.
			if ( hKeyList.IndexOf ( shortKey ) >= 0 ) {
				// 除く作業
				return string.Empty;
			}
			hKeyList.Add ( shortKey );


			// 主キーのリストに
			// 修飾キーが存在したらクリアする
			if ( modKey.IndexOf ( shortKey ) >= 0 && shortKey.Length > 1) {
				shortKey = string.Empty;
			} else {
				preKeyName = shortKey;
			}
			

			if( modKey != string.Empty )
			{
				showKeyList = modKey;
				if ( shortKey != string.Empty ) {
					showKeyList += " + " + shortKey;
				} else if ( hKeyList.IndexOf ( preKeyName ) >= 0 ) {
					showKeyList += " + " + preKeyName;
				}
			}else{
				showKeyList = shortKey;
			}
			return showKeyList;
		}

		// --------------------------------------------------------------
		void OpacityTxt_TextChanged ( object sender, EventArgs e )
		{
			// AdjustInputNum keeps the value within the 0 to 100 range passed here.
			OpacityTxt.Text = CheckInputData ( OpacityTxt.Text, 100, 0 );
			// Caret is set after Text is replaced, since assigning Text moves the caret back to
			// the start.
			OpacityTxt.Select ( 3, 0 );
		}
		
		// --------------------------------------------------------------
		void OpacityTxt_KeyDown ( object sender, KeyEventArgs e )
		{
			using (FunctionFacade ff = new FunctionFacade ()) {
				if( ! ff.IsInputNumberKey( e ) )
				{
					// Blocks any key that IsInputNumberKey rejects before it reaches the text box.
					e.SuppressKeyPress = true;
				}
			}
		}
		void OpacityTxt_Leave(object sender, EventArgs e)
		{
			// An empty opacity becomes "0" when focus leaves, so the value sent by OK is never
			// blank.
			if( string.Empty == OpacityTxt.Text ){
				OpacityTxt.Text = "0";
			}
		}

		// --------------------------------------------------------------
		private string CheckInputData(string textStr, int max,int min)
		{
			string str = textStr;
			using (FunctionFacade ff = new FunctionFacade ()) {
				str = ff.AdjustInputNum( str, max, min );
			}
			return str;
		}

		void DispPositionDefcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if( DispPositionDefcheckBox.Checked ){
				this.DispPositionComboBox.Enabled = false;
				this.DispPositionlabel.Enabled = false;
				// "Free" matches the text setWindowItems shows for a free position; unchecking
				// always resets to "右下" rather than the earlier choice.
				this.DispPositionComboBox.Text = "Free";
			}else{
				this.DispPositionComboBox.Enabled = true;
				this.DispPositionlabel.Enabled = true;
				this.DispPositionComboBox.Text = "右下";
			}
		}

		void DispPositionComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Suppressing every key press means the position can only be chosen from the drop-down
			// list.
			e.SuppressKeyPress = true;
		}

		void ColorSetBtn_Click(object sender, EventArgs e)
		{
			// The dialog opens on the current colour; Cancel leaves the button unchanged.
			colorDialog.Color = ColorSetBtn.BackColor;
			if( colorDialog.ShowDialog() == DialogResult.OK)
			{
				ColorSetBtn.BackColor = colorDialog.Color;
			}
		}
		
		void OpenClipFileBtn_Click(object sender, EventArgs e)
		{
			// Replaces the designer's initial directory with the application's startup path each
			// time the dialog opens.
			openClipFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
			if( openClipFileDialog.ShowDialog() == DialogResult.OK){
				ClipFileTxtBox.Text = openClipFileDialog.FileName.Trim();
			}
		}

	}
}
