/*
 * Provides the text-file operations used by the command-list and clipboard stores: create a file,
 * read it as lines or as whole text, append to it, or rewrite it, all in Encoding.Default. Each
 * reader and writer first checks that the file exists. If it does not, the method shows an error
 * box and returns false without touching the disk, so callers create the file with fileCreate
 * beforehand. A finalizer calls Dispose, which only suppresses finalization.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using KeyLife.src.lib;

namespace KeyLife.src
{
    class FileInOut : IDisposable
    {

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FileInOut()
        {
            Dispose();
        }

        /// <summary>
        /// ファイルを作成する
        /// </summary>
        /// <param name="inputfileName"></param>
        public void fileCreate(string fileName)
        {
            // File.Create truncates an existing file to zero length, so calling this on a file
            // with content empties it.
            using (FileStream fs = File.Create(fileName))
            {
                fs.Close();
            }
        }

        /// <summary>
        /// ファイルを行単位で読み込む
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
        public bool readLineData(string filename, ref List<string> txtitm)
        {
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                string msgStr = "ファイルが存在しません";
                DialogBox.showMsgBox(msgStr, DialogBox.MesgType.Error);
                return false;
            }

            //読込処理
            using (StreamReader reader = new StreamReader(filename, Encoding.Default))
            {
                // Peek returns -1 at end of stream, so the loop reads every line, including a last
                // line that has no newline. Lines are appended to txtitm, so entries already in
                // the list stay in front.
                while (reader.Peek() >= 0)
                {
                    txtitm.Add(reader.ReadLine());
                }

                reader.Close();
            }

            return true;
        }


        /// <summary>
        /// ファイルをそのまま読み込む
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
		public bool readData(string filename, ref string txtitm)
		{
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                string msgStr = "ファイルが存在しません";
                DialogBox.showMsgBox(msgStr, DialogBox.MesgType.Error);
                return false;
            }

            //読込処理
            using (StreamReader reader = new StreamReader(filename, Encoding.Default))
            {
                txtitm = reader.ReadToEnd();
                reader.Close();
            }

            return true;
        }

        /// <summary>
        /// ファイルへ書き出す
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
        public bool writeData(string filename, List<string> txtitm)
        {
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                string msgStr = "ファイルが存在しません";
                DialogBox.showMsgBox(msgStr, DialogBox.MesgType.Error);
                return false;
            }

            //書き込み処理
            using (StreamWriter sw = new StreamWriter(filename, true, Encoding.Default))
            {
                // The writer was opened with append set to true, so each item becomes a new line
                // after the existing content. An empty list leaves the file unchanged.
                for (int i = 0; i < txtitm.Count; i++)
                {
                    sw.WriteLine(txtitm[i]);
                }

                sw.Close();
            }

            return true;
        }


        /// <summary>
        /// ファイルを上書き書き込みする(コマンドリスト)
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
        public bool overWriteCommand(string filename, List<DataCommon.ListItemFull> txtitm)
		{
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                string msgStr = "ファイルが存在しません";
                DialogBox.showMsgBox(msgStr, DialogBox.MesgType.Error);
                return false;
            }

            //書き込み処理
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Default))
            {
                sw.Flush();

				// The writer was opened with append set to false, so the file is truncated first.
				// Each item becomes a five-line block numbered by its position i: "<", then the
				// number, command and path lines, then "/>".
				for (int i = 0; i < txtitm.Count; i++)
				{
					sw.WriteLine("<");
					sw.WriteLine(DataCommon.COM_SPACE + DataCommon.NUMBER + "=" + i);
					sw.WriteLine(DataCommon.COM_SPACE + DataCommon.COMMAND + "=" + txtitm[i].Command);
					sw.WriteLine(DataCommon.COM_SPACE + DataCommon.PATH +    "=" + txtitm[i].Path);
					sw.WriteLine("/>");
                }

                sw.Close();
            }

            return true;
        }

        

        /// <summary>
        /// ファイルを上書き書き込みする
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
        public bool overWriteData(string filename, string txtitm)
		{
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                string msgStr = "ファイルが存在しません";
                DialogBox.showMsgBox(msgStr, DialogBox.MesgType.Error);
                return false;
            }

            //書き込み処理
            using (StreamWriter sw = new StreamWriter(
                    new FileStream(filename, FileMode.Create),
                    Encoding.Default))
            {
                // FileMode.Create truncates the file, so txtitm replaces all earlier content, and
                // no newline is added after it.
                sw.Flush();

                sw.Write(txtitm);

                sw.Close();
            }

            return true;
        }


        /// <summary>
        /// ファイルの存在を確認する
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
		public bool isFileExistence(string filename)
		{
            //ファイル存在チェック
            if (false == File.Exists(filename))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 保存ファイルを並び替える
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="txtitm"></param>
        public bool sortData(string filename, List<string> txtitm)
        {
            return true;
        }


        /// <summary>
        /// ファイルのアクセス破棄
        /// </summary>
        public void Dispose()
        {
			GC.SuppressFinalize(this);
        }

    }
}
