/*
 * Keeps the program's list of commands and their paths in memory and mirrors every change to the
 * command file. The list lives in one static field, so all instances share it. readFileToCmdList
 * fills it from the file, or creates an empty file if none exists. The add, change and delete
 * methods edit the list (re-sorting it after an add or a change), call
 * FunctionFacade.UpdateCmdList and then rewrite the whole file. Lookups go through searchCommand,
 * which relies on the list being sorted by Command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using KeyLife.src.lib;

namespace KeyLife.src
{
    class ListManagement : IDisposable
    {
        /// <summary>
        /// コマンドリストを格納する変数
        /// </summary>
        static List<DataCommon.ListItemFull> MainCmdList = new List<DataCommon.ListItemFull>();


		/// <summary>
		/// コマンドリストをソートする為の比較関数
		/// </summary>
		/// <param name="preItem"></param>
		/// <param name="postItem"></param>
		/// <returns></returns>
		public Int32 listSort(DataCommon.ListItemFull preItem, DataCommon.ListItemFull postItem)
		{
			// Orders entries by Command using culture-sensitive, case-sensitive comparison, the
			// same kind that String.Compare uses in searchCommand's halving step.
			return preItem.Command.CompareTo(postItem.Command);                       
		}
        

        /// <summary>
        /// リストファイルを読み込む
        /// </summary>
        public void readFileToCmdList()
        {
            List<string> readData = new List<string>();

            //ファイルから読む

            using (FileInOut fio = new FileInOut())
            {
                // When the file exists, its records are appended to whatever MainCmdList already
                // holds. Otherwise an empty file is created, so later rewrites pass FileInOut's
                // existence check.
                if (File.Exists(DataCommon.CMD_FILE))
                {
                    fio.readLineData(DataCommon.CMD_FILE, ref readData);

                    getCmdListFull(readData, ref MainCmdList);
                }
                else
                {
                    fio.fileCreate(DataCommon.CMD_FILE);
                }
            }
        }


		/// <summary>
		/// コマンドを追加する
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="cmdPath"></param>
        public void addCommand(string cmd, string cmdPath)
        {
            DataCommon.ListItemFull stList;
            stList = new DataCommon.ListItemFull();

            //MainCmdListへの登録
            string savePath = getSavePathStr(cmdPath);
            // Num is the count before the add, for example 3 for a list of three. The path is
            // stored in the escaped form produced by getSavePathStr.
            setAddDataStruct(MainCmdList.Count, cmd, savePath, ref stList);
			MainCmdList.Add(stList);
			// Sorting after each add keeps the halving step in searchCommand valid.
			MainCmdList.Sort(listSort);

            //mp3ファイルへの登録
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.UpdateCmdList();
            }

            // The file is rebuilt from the full list on every edit, so after the call it matches
            // MainCmdList.
            WriteListInFile(MainCmdList);
        }


        /// <summary>
        /// コマンドを修正する
        /// </summary>
        /// <param name="preCmd"></param>
        /// <param name="chgCmd"></param>
        /// <param name="cmdPath"></param>
        public void changeCommand(string preCmd, string chgCmd, string cmdPath)
        {
            // An unknown preCmd leaves both the list and the file untouched.
            int index = searchCommand(preCmd);
            if (index == -1)
            {
                return;
            }

            DataCommon.ListItemFull stList;
            stList = new DataCommon.ListItemFull();

            //MainCmdListへの登録
            string savePath = getSavePathStr(cmdPath);
            setAddDataStruct(index, chgCmd, savePath, ref stList);
            MainCmdList[index] = stList;

            //mp3ファイルへの登録
            MainCmdList.Sort(listSort);
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.UpdateCmdList();
            }

            WriteListInFile(MainCmdList);
        }


        /// <summary>
        /// コマンドを削除する
        /// </summary>
        /// <param name="cmdData"></param>
        public void deleteCommand(string delCmd)
        {
            // Removing an item keeps a sorted list sorted, so no Sort call follows.
            int index = searchCommand(delCmd);
            if (index == -1)
            {
                return;
            }

            //コマンドリストへの登録
            MainCmdList.RemoveAt(index);

            //mp3ファイルへの登録
            using (FunctionFacade ff = new FunctionFacade())
            {
                ff.UpdateCmdList();
            }

            WriteListInFile(MainCmdList);
        }


		/// <summary>
		/// コマンドに紐付けられたパスを取得
		/// </summary>
        public string getPathByCommand(string tergetCmd)
        {
			// When the command is empty or not found, the command text itself comes back, for
			// example "abc" for an unknown "abc". A found entry returns its stored path, still in
			// escaped form.
			string path = tergetCmd;
			if (string.Empty.Equals(tergetCmd))
			{
				return path;
			}
			int index = searchCommand(tergetCmd);
            if (index == -1)
            {
                return path;
            }

			return MainCmdList[index].Path;
        }


		/// <summary>
		/// コマンドを取り出す
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		public int searchCommand(string searchCmd)
		{
            int ret = -1;
			int itemCount = MainCmdList.Count;

			//二分検索
			int resultPos;
			int tergetSize = itemCount;
			int itemPos = 0;
			int lastPos = itemCount - 1;	// 検索範囲の末尾の要素番号
			int tergetNo;	// 現在、比較している要素の要素番号
			// Halving runs only while tergetSize is at least 20. Each pass halves tergetSize and
			// compares against item tergetNo = itemPos + tergetSize - 1, moving itemPos past that
			// item or moving lastPos onto it. Example with 40 items and a key after both probes:
			// probe 19 sets itemPos to 20, probe 29 sets itemPos to 30, the size drops to 10, and
			// the scan covers items 30 to 39.
			while (tergetSize >= 20)
			{
				// 比較対象の要素の位置を決める
				tergetSize /= 2;
				tergetNo = tergetSize - 1 + itemPos;

				//比較
				resultPos = String.Compare(searchCmd, MainCmdList[tergetNo].Command);
                // The halving compare is case-sensitive, so only an exact-case hit returns here.
                // Any other result narrows the range.
                if (resultPos == 0)
                { //完全一致
                    return tergetNo;
                }
                else if (resultPos > 0)
				{ // 文字列バッファの方が大きい -> 要素位置の下側を比較
					itemPos = tergetNo + 1;
				}
				else 
				{	// 文字列バッファの方が小さい -> 要素位置の上側を比較
					lastPos = tergetNo;
				}
			}

			//１件づつ検索
			for (int index = itemPos; index <= lastPos; index++)
			{
				//比較
				resultPos = String.Compare(searchCmd, MainCmdList[index].Command, true);
				// This scan ignores case, so within the remaining range "ABC" matches a stored
				// "abc". The first match in index order wins.
				if (resultPos == 0) //完全一致
				{
                    ret = index;
					break;
				}
			}

            // -1 means not found. For an empty list, lastPos is -1 and the scan does not run.
            return ret;
		}
        

        /// <summary>
        /// 検索対象コマンドが存在するかどうか
        /// </summary>
        /// <param name="searchCmd"></param>
        /// <returns></returns>
        public bool ExistCommand(string searchCmd)
        {
            if (searchCommand(searchCmd) >= 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// コマンドリストの取得
        /// </summary>
        /// <returns></returns>
        public List<DataCommon.ListItemFull> GetMainCmdList()
        {
            // Returns the shared list itself, so a caller's changes alter MainCmdList. Those
            // changes reach the file only when WriteListInFile runs.
            return MainCmdList;
        }


		/// <summary>
		/// リストファイルを書き込む
        /// <param name="cmdlist">引数に指定したリストをファイルに書き込む</param>
		/// </summary>
        public void WriteListInFile(List<DataCommon.ListItemFull> cmdlist)
        {
            // Builds the same five-line block format as overWriteCommand, with CRLF line endings.
            // Entries are numbered by position, so the Num values read back are 0, 1, 2 in list
            // order. The result replaces the file through overWriteData.
            string setStr = string.Empty;
            for (int i = 0; i < cmdlist.Count; i++)
            {
                setStr += "<" + "\r\n";
                setStr += DataCommon.COM_SPACE + DataCommon.NUMBER + "=" + i.ToString() + "\r\n";
                setStr += DataCommon.COM_SPACE + DataCommon.COMMAND + "=" + cmdlist[i].Command + "\r\n";
                setStr += DataCommon.COM_SPACE + DataCommon.PATH + "=" + cmdlist[i].Path + "\r\n";
                setStr += "/>" + "\r\n";
            }

            using (FileInOut fio = new FileInOut())
            {
                fio.overWriteData(DataCommon.CMD_FILE, setStr);
            }
        }
        
        

        /// <summary>
        /// 読み込んだリストファイルからコマンドリストを取得
        /// </summary>
        /// <param name="readData"></param>
        /// <param name="cmdListALL"></param>
        private void getCmdListFull(List<string> readData, ref List<DataCommon.ListItemFull> cmdListALL)
        {
			DataCommon.ListItemFull stCmdListFull;
			stCmdListFull = new DataCommon.ListItemFull();

            //ファイルから読込んだ生データのリストからデータを取得
			string num_getTmp = string.Empty;
			string cmd_getTmp = string.Empty;
			string pth_getTmp = string.Empty;
			for (int i = 0; i < readData.Count; i++)
			{
				string sLine = readData[i];

				// A "/>" line closes a record. The collected values are stored and then cleared,
				// so a field missing from the next block ends up empty instead of being carried
				// over. The "<" line has no '=' and is skipped.
				if (sLine.Contains("/>"))
				{
					setAddDataStruct(num_getTmp, cmd_getTmp, pth_getTmp, ref stCmdListFull);
					cmdListALL.Add(stCmdListFull);

					num_getTmp = string.Empty;
					cmd_getTmp = string.Empty;
					pth_getTmp = string.Empty;
				}
				else
				{
					// Only the text between the first and second '=' becomes the value, so a raw
					// '=' in a value cuts it short. Saved paths have '=' escaped by
					// getSavePathStr. Keys are matched with Contains, so the leading COM_SPACE
					// does not matter.
					string[] cb = sLine.Split('=');
					if (cb.Length > 1)
					{
						if (cb[0].Contains(DataCommon.NUMBER))
						{
							num_getTmp = cb[1].Trim();
						}
						else if (cb[0].Contains(DataCommon.COMMAND))
						{
							cmd_getTmp = cb[1].Trim();
						}
						else if (cb[0].Contains(DataCommon.PATH))
						{
							pth_getTmp = cb[1].Trim();
						}
					}
				}
			}
        }


        /// <summary>
        /// コマンドリストへの登録内容をセットする
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmdPath"></param>
        /// <param name="cmdListFull"></param>
        private void setAddDataStruct(string Num, string cmd, string cmdPath, ref DataCommon.ListItemFull cmdListFull)
        {
            cmdListFull.Num = Num;
            cmdListFull.Command = cmd.Trim();
            cmdListFull.Path = cmdPath.Trim();
        }


        /// <summary>
        /// Same as the string overload, but it formats the numeric position as text. Command and
        /// path are trimmed before storing.
        /// </summary>
        private void setAddDataStruct(int Num, string cmd, string cmdPath, ref DataCommon.ListItemFull cmdListFull)
        {
            cmdListFull.Num = Num.ToString();
            cmdListFull.Command = cmd.Trim();
            cmdListFull.Path = cmdPath.Trim();
        }


        /// <summary>
        /// ファイルへの書き込み用文字列の作成
        /// </summary>
        /// <param name="pathStr"></param>
        /// <returns></returns>
        public string getSavePathStr(string pathStr)
        {
            string retStr = string.Empty;
            // '&' is escaped before '=' so that the '&' in "&eq;" is not escaped again. Example:
            // "a=b&c" becomes "a&eq;b&amp;c".
            retStr = pathStr.Replace("&", "&amp;");
            retStr = retStr.Replace("=", "&eq;");

            return retStr;
        }


        /// <summary>
        /// インスタンスの破棄
        /// </summary>
        public void Dispose()
        {
			GC.SuppressFinalize(this);
        }
    }
}
