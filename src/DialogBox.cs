/*
 * Wraps Windows Forms file dialogs and message boxes so that callers get a chosen path or a button
 * result from a single call. The save and open methods each build a dialog, copy the caller's
 * filter, filter index and title into it, show it modally and dispose it before returning. Any
 * result other than OK yields an empty string. The static message-box overloads map a MesgType to
 * an icon through getMsgIcon. The overload without a title also maps the type to a caption through
 * getCaption. No instance state is kept, so Dispose only suppresses finalization.
 */
using System;
using System.Windows.Forms;

class DialogBox : IDisposable
{
    /// <summary>
    /// Selects both the icon and the caption suffix used by showMsgBox. None gives no icon and the
    /// bare caption prefix.
    /// </summary>
    public enum MesgType
    {
        None,
        Info,     //情報
        Question, //確認
        Warn,     //警告
        Error     //エラー
    }

    #region public method

    /// <summary>
    /// ファイル保存用ダイアログボックス
    /// </summary>
    public string useSaveDialog(string fileName, string filter, int fIndex, string title)
    {
        // Stays empty unless the user confirms with OK, so callers test for an empty string to
        // detect a cancel.
        string rc = string.Empty;

        //ファイル保存ダイアログボックスのインスタンス作成
        SaveFileDialog sfdg = new SaveFileDialog();

        //ダイアログボックスの起動時にそのフォルダを記憶する
        sfdg.RestoreDirectory = true;

        //初期表示するファイル名を指定する
        sfdg.FileName = fileName;

        //「ファイルの種類」に表示される選択肢を指定する
        sfdg.Filter = filter;

        //最初に選択される「ファイルの種類」を指定する
        sfdg.FilterIndex = fIndex;

        //ダイアログのタイトルを指定する
        sfdg.Title = title;

        //ダイアログボックスを表示する
        if (sfdg.ShowDialog() == DialogResult.OK)
        {
            //OK ボタンがクリックされたとき
            //選択された「ファイル名」を表示する
            rc = sfdg.FileName;
        }
        // FileName has already been read into rc, so disposing the dialog here does not change the
        // returned path.
        sfdg.Dispose();

        return rc;
    }


    /// <summary>
    /// ファイル選択用ダイアログボックス
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="filter"></param>
    /// <param name="fIndex"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    public string useOpenDialog(string filter, int fIndex, string title)
    {
        // Same contract as useSaveDialog: an empty string on cancel, otherwise the selected full
        // path. The dialog starts in the application's startup folder.
        string rc = string.Empty;

        //OpenFileDialogオブジェクトの作成
        OpenFileDialog ofdg = new OpenFileDialog();

        //最初のフォルダを指定
        //初期設定では、カレントディレクトリ
        ofdg.InitialDirectory = System.Windows.Forms.Application.StartupPath;

        //ダイアログボックスの起動時にそのフォルダを記憶する
        ofdg.RestoreDirectory = true;

        //[ファイルの種類]ボックスに表示される選択肢を指定する
        ofdg.Filter = filter;

        //[ファイルの種類]ボックスの最初に表示される選択肢を指定する
        ofdg.FilterIndex = fIndex;

        //タイトルを設定
        ofdg.Title = title;

        //ダイアログを表示する
        if (ofdg.ShowDialog() == DialogResult.OK)
        {
            //取得したファイル名をメンバに設定
            rc = ofdg.FileName;
        }
        ofdg.Dispose();

        return rc;
    }


    /// <summary>
    /// YesNoDialogBox 戻り値にオプションを付けて返す
    /// YesOption NoOption CancelOptionを識別できない
    /// </summary>
    /// <param name="title"></param>
    /// <param name="explanation"></param>
    /// <returns></returns>
    public DialogResult useYNCBox(string title, string explanation)
    {
        // Button3 makes Cancel the default button, so pressing Enter without choosing returns
        // DialogResult.Cancel. The caller must compare the result against Yes, No and Cancel
        // itself.
        return MessageBox.Show(explanation, title, MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
    }


    /// <summary>
    /// メッセージボックスを表示する(タイトルを無視)
    /// </summary>
    /// <param name="mes"></param>
    /// <param name="type"></param>
    public static void showMsgBox(string mes, DialogBox.MesgType type)
    {
        // The caption depends only on type. For example, Warn gives the warning caption together
        // with MessageBoxIcon.Exclamation.
        MessageBox.Show(mes, getCaption(type), MessageBoxButtons.OK, getMsgIcon(type));
    }


    /// <summary>
    /// メッセージボックスを表示する(タイトルを任意に設定)
    /// </summary>
    /// <param name="mes"></param>
    /// <param name="title"></param>
    /// <param name="type"></param>
    public static void showMsgBox(string mes, string title, DialogBox.MesgType type)
    {
        // The caller's title replaces the caption, and type only picks the icon.
        MessageBox.Show(mes, title, MessageBoxButtons.OK, getMsgIcon(type));
    }

    #endregion

    #region private method

    /// <summary>
    /// タイトルの取得
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private static string getCaption(DialogBox.MesgType type)
    {
        // This default caption is used for None and for any value outside the enum, such as a cast
        // integer. Each named type replaces it with the same prefix plus a suffix.
        string rc = "KeyLife";

        switch (type)
        {
            case DialogBox.MesgType.Info:
                rc = "KeyLife:情報";
                break;
            case DialogBox.MesgType.Question:
                rc = "KeyLife:確認";
                break;
            case DialogBox.MesgType.Warn:
                rc = "KeyLife:警告";
                break;
            case DialogBox.MesgType.Error:
                rc = "KeyLife:エラー";
                break;
            case DialogBox.MesgType.None:
            default:
                break;
        }

        return rc;
    }


    /// <summary>
    /// タイプから表示するアイコンを判別する
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private static MessageBoxIcon getMsgIcon(DialogBox.MesgType type)
    {
        // Warn maps to Exclamation. None and any unknown value give no icon.
        MessageBoxIcon rc = MessageBoxIcon.None;
        switch (type)
        {
            case DialogBox.MesgType.Info:
                rc = MessageBoxIcon.Information;
                break;
            case DialogBox.MesgType.Question:
                rc = MessageBoxIcon.Question;
                break;
            case DialogBox.MesgType.Warn:
                rc = MessageBoxIcon.Exclamation;
                break;
            case DialogBox.MesgType.Error:
                rc = MessageBoxIcon.Error;
                break;
            case DialogBox.MesgType.None:
            default:
                rc = MessageBoxIcon.None;
                break;
        }

        return rc;
    }

    #endregion 


    #region IDisposable メンバ

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    #endregion
}
