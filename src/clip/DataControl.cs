/*
 * Holds ten clipboard slots, each a subject and contents pair, in one static array shared by all
 * instances, and converts them to and from a text file. Each record is written as \x0008-marked
 * Num, Subject and Contents lines closed by a \x000C line. StrToList and StrToSubjectList read
 * that layout back by splitting on those two characters. Adding or editing a slot caps the
 * contents at ContentsDataMax characters, showing a notice when it cuts, and AddList always
 * derives the subject from the contents.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace clip
{
    /// <summary>
    /// クリップボード用変数
    /// </summary>
    class DataControl : IDisposable
    {
        /// <summary>
        /// データ登録時の最大文字数
        /// </summary>
        const int ContentsDataMax = 1000;


        /// <summary>
        /// クリップボード用リスト
        /// </summary>
        public struct clipItem
        {
            public string sbj;
            public string cont;
        }
        /// <summary>
        /// Fixed at ten slots. The loops run to clipList.Length, but copyList allocates exactly 10,
        /// so the two sizes must stay equal.
        /// </summary>
        public static clipItem[] clipList = new clipItem[10];     //クリップボード用データ

        #region 初期化、読込、書込

        public void clearList()
        {
            // The struct value is copied into each slot, so every slot ends up with an empty
            // subject and empty contents.
            clipItem itm;
            itm.sbj = string.Empty;
            itm.cont = string.Empty;
            for (int i = 0; i < clipList.Length; i++)
            {
                clipList[i] = itm;
            }
        }

        /// <summary>
        /// クリップボードのリストを読み込む
        /// </summary>
        /// <param name="fileName"></param>
        public void readClipList(string fileName)
        {
            FileInOutClip file = new FileInOutClip();

            //なかったら作る
            if(!File.Exists(fileName)){

                // A new file gets the default layout of ten empty records, and the method returns
                // without parsing, so clipList keeps whatever it held before.
                file.fileCreate(fileName);
                writeDefaultList(fileName);
                return;
            }

            string readData = string.Empty;
            file.StringRead(fileName, ref readData);
            StrToList(readData);
        }

        /// <summary>
        /// ファイルが無かったとき
        /// </summary>
        /// <param name="fileName"></param>
        public void writeDefaultList(string fileName)
        {
            string defaultData = string.Empty;
            for (int i = 0; i < clipList.Length; i++)
            {
                // Each slot i yields four lines: Num with the value i, Subject and Contents with
                // empty values, and a \x000C terminator line.
                defaultData += "\x0008" + "Num" + "\x0008" + i + "\r\n";
                defaultData += "\x0008" + "Subject" + "\x0008" + "" + "\r\n";
                defaultData += "\x0008" + "Contents" + "\x0008" + "" + "\r\n";
                defaultData += "\x000C" + "\r\n";

            }

            FileInOutClip writeFile = new FileInOutClip();
            // overWriteData requires the file to exist, so readClipList calls fileCreate before
            // this.
            writeFile.overWriteData(fileName, defaultData);

        }

        /// <summary>
        /// 読み込んだ文字列をリストに変換
        /// </summary>
        /// <param name="readData"></param>
        public void StrToList(string readData)
        {
            string itemKey = string.Empty;
            string itemVal = string.Empty;
            int getNum = 0;
            char[] delimiter = {'\r','\n'};

            //データが無かったら戻る
            if(readData == string.Empty)
            {
                return;
            }

            // Splitting on \x000C gives one piece per record. Splitting each piece on \x0008
            // yields alternating key names and values, and each value still carries the line break
            // that preceded the next marker.
            foreach (string item1 in readData.Split(new char[] { '\x000C' }))
            {
                foreach (string item in item1.Split(new char[] { '\x0008' }))
                {

                    // A key name sets itemKey and resets itemVal, so the next piece becomes its
                    // value. Pieces arriving with no key set, such as the text before the first
                    // marker, are stored nowhere.
                    if (item == "Num" ||
                        item == "Subject" ||
                        item == "Contents")
                    {
                        itemKey = item;
                        itemVal = string.Empty;
                        continue;
                    }

                    if (itemVal == string.Empty)
                    {
                        itemVal = item;
                    }
                    else
                    {
                        itemVal = itemVal + itemVal + "\x0008" + item;
                    }

                    // Trailing CR and LF are removed, so "3\r\n" becomes "3". Line breaks inside
                    // the contents are kept.
                    itemVal = itemVal.TrimEnd(delimiter);


                    if (itemKey == "Num")
                    {
                        // The Num value selects the slot for the Subject and Contents that follow.
                        // It must parse as an integer from 0 to 9, or the following assignment
                        // into clipList throws.
                        getNum = int.Parse(itemVal);
                    }
                    if (itemKey == "Subject")
                    {
                        clipList[getNum].sbj = itemVal;
                    }
                    if (itemKey == "Contents")
                    {
                        clipList[getNum].cont = itemVal;
                    }

                    itemKey = string.Empty;
                }

            }

        }

        #endregion


        #region リスト編集関数

        /// <summary>
        /// リストの編集
        /// </summary>
        /// <param name="item"></param>
        /// <param name="editNum"></param>
        public void EditList(clipItem item, int editNum)
        {
            // Replaces the whole slot without checks. An editNum outside 0 to 9 throws.
            clipList[editNum] = item;
        }


        /// <summary>
        /// リストの削除
        /// </summary>
        /// <param name="editNum"></param>
        public void DeleteList(int editNum)
        {
            clipList[editNum].sbj = string.Empty;
            clipList[editNum].cont = string.Empty;
        }


        /// <summary>
        /// 入力された最大文字数を判別
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public string checkInputData(string inData)
        {
            string outData = inData;
            // Contents longer than 1000 characters are cut to their first 1000 after a notice box,
            // so a 1200-character paste keeps 1000.
            if (inData.Length > ContentsDataMax)
            {
                System.Windows.Forms.MessageBox.Show(
                    ContentsDataMax.ToString() + "文字を越えています。\n" +
                    ContentsDataMax.ToString() + "文字を越える文字列は切り捨てます。"
                    );

                outData = inData.Substring(0, ContentsDataMax);
            }

            return outData;
        }

        /// <summary>
        /// 20文字までを件名に摘む
        /// </summary>
        /// <param name="contentsData"></param>
        /// <returns></returns>
        public string pickUpSubject(string contentsData)
        {
            // The subject is the trimmed text cut to 20 characters. For example, "  hello world  "
            // becomes "hello world", and a 50-character text keeps its first 20.
            string strTmp = contentsData.Trim();

            if (strTmp.Length > 20)
            {
                strTmp = strTmp.Substring(0, 20);
            }

            return strTmp;
        }


        /// <summary>
        /// リストの追加
        /// </summary>
        /// <param name="contentsData"></param>
        /// <param name="editIndex"></param>
        public void AddList(string contentsData, int editIndex)
        {
            // The contents are capped before the subject is taken, so the subject comes from the
            // text that is actually stored.
            contentsData = checkInputData(contentsData);

            clipItem item;
            string subject = pickUpSubject(contentsData);
            
            item.sbj = subject;
            item.cont = contentsData;

            EditList(item, editIndex);
        }



        /// <summary>
        /// クリップボード用インデックスから内容を取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getContentsData(int index)
        {
            return clipList[index].cont;
        }

        /// <summary>
        /// リストの編集
        /// </summary>
        /// <param name="item"></param>
        /// <param name="editNum"></param>
        public void EditListItem(clipItem item, int index)
        {

            // A blank subject is derived from the contents. A given subject is kept as it is, with
            // no 20-character cut.
            if (item.sbj == string.Empty)
            {
                item.sbj = pickUpSubject(item.cont);
            }
            item.cont = checkInputData(item.cont);
            EditList(item, index);
        }

        #endregion


        #region 書込関数



        /// <summary>
        /// クリップボードの履歴を保存する
        /// </summary>
        /// <param name="fileName"></param>
        public void writeClipList(string fileName)
        {
            FileInOutClip file = new FileInOutClip();
            
            //なかったら作る
            if(!File.Exists(fileName)){

                // The file is created only when missing. overWriteData then replaces any content
                // with the serialized list.
                file.fileCreate(fileName);
            }
            string listStr = string.Empty;
            listStr = ListToStr();
            file.overWriteData(fileName,listStr);
        }

        /// <summary>
        /// リストを文字列に変換
        /// </summary>
        /// <returns></returns>
        public string ListToStr()
        {
            string outData = string.Empty;

            for (int i = 0; i < clipList.Length; i++)
            {
                // Same layout as writeDefaultList, but with the slot values. A subject or contents
                // containing \x0008 or \x000C would be split differently when read back.
                outData += "\x0008" + "Num" + "\x0008" + i + "\r\n";
                outData += "\x0008" + "Subject" + "\x0008" + clipList[i].sbj + "\r\n";
                outData += "\x0008" + "Contents" + "\x0008" + clipList[i].cont + "\r\n";
                outData += "\x000C" + "\r\n";

            }

            return outData;
        }

        /// <summary>
        /// クリップボード用の件名のみを取り出す
        /// </summary>
        /// <param name="readData"></param>
        /// <returns></returns>
        public string StrToSubjectList(string readData)
        {
            // Parses the same layout as StrToList but builds display text instead of filling
            // clipList. For example, records 0 and 1 with subjects "a" and "b" give "0 : a\r\n1 :
            // b\r\n".
            string itemKey = string.Empty;
            string itemVal = string.Empty;
            string subStr = string.Empty;
            int getNum = 0;
            char[] delimiter = { '\r', '\n' };

            //データが無かったら戻る
            if (readData == string.Empty)
            {
                return subStr;
            }

            foreach (string item1 in readData.Split(new char[] { '\x000C' }))
            {
                foreach (string item in item1.Split(new char[] { '\x0008' }))
                {

                    if (item == "Num" ||
                        item == "Subject" ||
                        item == "Contents")
                    {
                        itemKey = item;
                        itemVal = string.Empty;
                        continue;
                    }

                    if (itemVal == string.Empty)
                    {
                        itemVal = item;
                    }
                    else
                    {
                        itemVal = itemVal + itemVal + "\x0008" + item;
                    }

                    itemVal = itemVal.TrimEnd(delimiter);


                    if (itemKey == "Num")
                    {
                        getNum = int.Parse(itemVal);
                        subStr = subStr + getNum + " : ";
                    }

                    if (itemKey == "Subject")
                    {
                        subStr = subStr + itemVal + "\r\n";
                    }

                    itemKey = string.Empty;
                }

            }

            return subStr;
        }


        /// <summary>
        /// ----ここから
        /// その他
        /// ----
        /// </summary>
        /// <returns></returns>
        public DataControl.clipItem[] copyList()
        {
            // Builds an independent copy: the struct slots hold only strings, so later edits to
            // clipList do not show up in the copy.
            DataControl.clipItem[] list = new DataControl.clipItem[10];
            for (int i = 0; i < clipList.Length; i++)
            {
                list[i].sbj = clipList[i].sbj;
                list[i].cont = clipList[i].cont;
            }

            return list;
        }

        /// <summary>
        /// Returns true only when every slot's subject and contents equal those in the given list,
        /// compared by ordinal string value. Pairs with copyList to detect whether anything changed
        /// since the copy was taken.
        /// </summary>
        public bool chechListSame(DataControl.clipItem[] list)
        {
            for (int i = 0; i < clipList.Length; i++)
            {
                if (list[i].sbj != clipList[i].sbj ||
                    list[i].cont != clipList[i].cont)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion


        #region IDisposable メンバ

        void IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
