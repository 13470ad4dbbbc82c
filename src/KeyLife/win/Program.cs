/*
 * Entry point that allows one running instance. A mutex named "KeyLife" is tried without waiting,
 * only the holder runs MainWindow, and a second start shows a warning and ends.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace KeyLife.win
{
  static class Program
  {
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
      static void Main()
      {
      Mutex mt = new Mutex(false, "KeyLife");  //ミューテックスオブジェクト作成

      if (mt.WaitOne(0, false))                  // 多重起動チェック
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainWindow());
        // The mutex is released only after Application.Run returns, that is, once the main window
        // has closed.
        mt.ReleaseMutex();                     // ミューテックスオブジェクトの解放
      }
      else
      {
        DialogBox.showMsgBox("アプリケーションは既に起動しています。", DialogBox.MesgType.Warn);
      }
      // The handle is closed on both paths, whether or not the mutex was acquired.
      mt.Close();                                 //ミューテックスオブジェクトをクローズ
      }
  }
}
