/*
 * Holds stateless yes/no tests used while handling input. Key-press tests classify a KeyEventArgs
 * by its key value, and string tests screen or tidy typed text. Each key test returns true when
 * the key belongs to its group (digits, editing keys, letters, or keys barred from file names), so
 * a caller can decide whether to suppress the key. CheckDataLimit builds on CheckInputDataNum: it
 * clamps digit-only text into a range and passes any other text through unchanged. No state is
 * kept, so Dispose only suppresses finalization.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace KeyLife.src
{
    class CommonCheck : IDisposable
    {
        #region その他
        /// <summary>
        /// システムコマンドかのどうか
        /// </summary>
        /// <param name="inputCmd"></param>
        /// <returns></returns>
        public bool isSysCommand(string inputCmd)
        {
            bool rc = false;

            // Only the first character decides the result. An empty string returns false.
            if (inputCmd.StartsWith("-")) //"-"始まり
            {
                rc = true;
            }

            return rc;
        }

        #endregion
        #region キー入力部分のチェック

        /// <summary>
        /// 数字入力時のチェック
        /// </summary>
        /// <param name="Key"></param>
        public bool CheckKeyDataNum(KeyEventArgs Key)
        {
            bool rc = false;

            //Shiftキー押下時はチェックを行わない
            if (Key.Shift)
            {
                // Any Shift combination is rejected before the ranges are tested, so Shift with a
                // top-row digit key returns false.
                return rc;
            }

            //数字チェック
            //数字以外が押下されたら、キー入力を無視する
            if ((int)Keys.D0 <= Key.KeyValue && Key.KeyValue <= (int)Keys.D9)
            {
                rc = true;
            }

            // Both the top-row keys and the numeric keypad count as digits. For example, NumPad5
            // fails the first range but passes this one.
            if((int)Keys.NumPad0 <= Key.KeyValue && Key.KeyValue <= (int)Keys.NumPad9){
                rc = true;
            }

            return rc;
        }


        /// <summary>
        /// 数字入力時のチェック
        /// </summary>
        /// <param name="Key"></param>
        public bool CheckKeyDataEtc(KeyEventArgs Key)
        {
            bool rc = false;

            // Only Backspace, Tab, Enter and Delete pass. Modifier state is not looked at, so
            // Shift+Tab also returns true.
            switch (Key.KeyValue)
            {
                //バックスペース
                case (int)Keys.Back:
                //Tab
                case (int)Keys.Tab:
                //Enter
                case (int)Keys.Enter:
                //Delete
                case (int)Keys.Delete:
                    rc = true;
                    break;
                default:
                    rc = false;
                    break;
            }

            return rc;
        }


        /// <summary>
        /// 英字入力時のチェック
        /// </summary>
        /// <param name="Key"></param>
        public bool CheckKeyDataCode(KeyEventArgs Key)
        {
            bool rc = false;

            //英字チェック
            if ((int)Keys.A <= Key.KeyValue && Key.KeyValue <= (int)Keys.Z)
            {
                // Reached for A to Z with or without Shift, because KeyValue holds the key code
                // rather than the typed character.
                rc = true;
            }

            return rc;
        }


        /// <summary>
        /// 入力された文字に「\／];:,.」などファイル時に不正な文字で
        /// あるかチェック
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool CheckKeyDataWinBadCode(KeyEventArgs Key)
        {
            bool rc = false;

            // The key lists differ by Shift state. Oem1 and Oem5 are rejected in both states, D2,
            // Oemcomma and OemPeriod only with Shift, and Oem2 only without Shift.
            if (Key.Shift)
            {
                //Shiftが押されていた時
                switch (Key.KeyValue)
                {
                    //"
                    case (int)Keys.D2:
                    //*
                    case (int)Keys.Oem1:
                    //<
                    case (int)Keys.Oemcomma:
                    //>
                    case (int)Keys.OemPeriod:
                    //|
                    case (int)Keys.Oem5:
                        rc = true;
                        break;
                    default:
                        rc = false;
                        break;
                }
            }
            else
            {
                //Shiftなし
                switch (Key.KeyValue)
                {
                    //:
                    case (int)Keys.Oem1:
                    ///
                    case (int)Keys.Oem2:
                    //\
                    case (int)Keys.Oem5:
                        rc = true;
                        break;
                    default:
                        rc = false;
                        break;
                }
            }

            return rc;
        }

        #endregion

        #region バリデーションチェック

        /// <summary>
        /// ディレイ時間や干渉時間などの数字のチェック
        /// </summary>
        /// <param name="inStr"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public bool CheckInputDataNum(string inStr)
        {
            // Empty text counts as valid. Otherwise any non-digit character, including a minus
            // sign, a space or a dot, fails. For example, "120" gives true, while "-5" and "1.5"
            // give false.
            bool rc = true;

            //数字チェックの正規表現
            Regex regexNum = new Regex("\\D");

            //引数の文字列を数チェック
            if (!string.Empty.Equals(inStr) && regexNum.IsMatch(inStr))
            {
                rc = false;
                return rc;
            }

            return rc;
        }


        /// <summary>
        /// 入力された文字が半角英数かどうかのチェック
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public string CheckInputDataCode(string inStr)
        {
            //英数字チェックの正規表現
            Regex regexStr = new Regex("[^0-9a-zA-Z]");

            //引数の文字列を英数チェック
            if (!string.Empty.Equals(inStr) && regexStr.IsMatch(inStr))
            {
                //英数字以外が入力されていたら削除
                inStr = regexStr.Replace(inStr, "");
            }

            // Every character outside ASCII digits and letters is removed. For example, "ab-1 2"
            // comes back as "ab12", and empty input comes back empty.
            return inStr;
        }


        /// <summary>
        /// ファイル名に至ってはいけない文字が
        /// 入力されたら切除する
        /// </summary>
        /// <param name="inStr"></param>
        public bool CheckInputDataWin(string inStr)
        {
            //\/"|?:{}エクスプローラ上でコピーペースト
            if (inStr.Contains("\""))
            {
                // The regex below has no double quote, so a double quote is tested separately, and
                // its presence alone marks the name as unusable.
                return true;
            }

            //ファイル名に使用出来ない文字の正規表現
            //[\\/:*?\"<>|]  \ / : * ? ' < > |
            Regex regexStr = new Regex("[\\\\/:*?<>|]");

            // True means the name is unusable, and an empty string counts as unusable. For
            // example, "a?b" gives true and "notes" gives false.
            if (string.Empty.Equals(inStr) || regexStr.IsMatch(inStr))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region その他のバリデーションチェック

        /// <summary>
        /// 引数に指定した条件の数値ではない場合、指定条件に
        /// 丸められた数値に変更する
        /// </summary>
        /// <param name="inStr"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public string CheckDataLimit(string inStr, int max, int min)
        {
            // Empty text is returned as it is, and text holding any non-digit also passes through
            // unchanged, so only digit-only strings are clamped.
            if (!string.Empty.Equals(inStr))
            {
                //数値以外はスルー
                if (!CheckInputDataNum(inStr))
                {
                    return inStr;
                }

                // Digit-only text too large for int does not parse, and is held to max.
                int num;
                // With max 500 and min 10, "800" becomes "500", "3" becomes "10", and "042" stays
                // "042" because in-range text is not rewritten.
                if (!int.TryParse(inStr, out num) || max < num)
                {
                    inStr = max.ToString();
                }
                else if (min > num)
                {
                    inStr = min.ToString();
                }
            }

            return inStr;
        }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
			GC.SuppressFinalize(this);
        }
        #endregion
    }
}
