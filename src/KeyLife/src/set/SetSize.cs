/*
 * Validates the window-size setting and stores both its text and its integer value in SettingInfo.
 * Invalid text is replaced with the default given at construction, and each replacement is counted
 * as a setting error on the facade.
 */
using KeyLife.src.lib;

namespace KeyLife.src.set
{
    /// <summary>
    /// ウィンドウサイズの設定
    /// </summary>
    class SetSize : ISettingData
    {
        private SettingFacade fs;
        private string sizeDef;

        public SetSize(SettingFacade formSet, string defStr) {
            this.fs = formSet;
            this.sizeDef = defStr;
        }

        
        /// <summary>
        /// デフォルト値を返す
        /// </summary>
        /// <returns></returns>
        public string defaultSetting()
        {
            // Each fallback to the default is counted, so calling this method on its own also
            // registers an error.
            this.fs.CountSettingError();
            return this.sizeDef;
        }


        /// <summary>
        /// ウィンドウサイズの値をチェックする true:OK false:NG
        /// </summary>
        /// <param name="setDataStr"></param>
        /// <returns></returns>
        public bool setdataCheck(string setDataStr)
        {
            bool rc = true;
            try
            {
                int setVal = int.Parse(setDataStr);

                // Any integer of zero or above passes, so "0" is accepted. Non-numeric text, or a
                // value beyond the int range, fails through the caught exception.
                if (setVal < 0)
                {
                    rc = false;
                }
            }
            catch
            {
                rc = false;
            }

            return rc;
        }


        /// <summary>
        /// 構造体に値をセットする
        /// </summary>
        /// <param name="si"></param>
        public void setData(SettingInfo si)
        {
            string sizeStr = si.sizeStr;

            //ウィンドウサイズの設定文字列が正常か？
            if (!setdataCheck(sizeStr))
            {
                //デフォルト値を指す
                sizeStr = defaultSetting();
            }

            //構造体に設定する
            si.sizeStr = sizeStr;
            si.size = int.Parse(sizeStr);
        }
    }
}
