using System;
namespace KeyLife.src.set
{
    /// <summary>
    /// 背景色 設定
    /// </summary>
    internal class SetColor : ISettingData
    {
        /// <summary>
        /// 共通設定
        /// </summary>
        private SettingFacade fs;
        /// <summary>
        /// デフォルト色
        /// </summary>
        private string colorDef;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetColor(SettingFacade formSet, string defStr)
        {
            this.fs = formSet;
            this.colorDef = defStr;
        }
        /// <summary>
        /// 設定エラーを計上し、デフォルト色を返す
        /// </summary>
        public string defaultSetting()
        {
            this.fs.CountSettingError();
            return this.colorDef;
        }
        /// <summary>
        /// Accepts only hex text whose value lies in 0..0xFFFFFF; empty, non-hex or overflowing
        /// text makes Convert throw, which is caught and reported as false. Null, which Convert
        /// reads as 0, is refused too.
        /// </summary>
        public bool setdataCheck(string setDataStr)
        {
            bool flg = true;
            try
            {
                //int型に色を変換(16進数)
                int cl = Convert.ToInt32(setDataStr, 16);
                if ((setDataStr != null) && (0x00 <= cl) && (cl <= 0xFFFFFF))
                {
                    flg = true;
                }
                else
                {
                    flg = false;
                }
            }
            catch
            {
                flg = false;
            }
            return flg;
        }
        public void setData(SettingInfo si)
        {
            string setDataStr = si.colorStr;
            // An invalid stored colour counts one setting error and is replaced by the default, so
            // colorStr and color always stay consistent.
            if (this.setdataCheck(setDataStr) == false)
            {
                setDataStr = this.defaultSetting();
            }
            si.colorStr = setDataStr;
            // Parses as hex, e.g. "FF8000" gives 16744448.
            si.color = Convert.ToInt32(si.colorStr, 16);
        }
    }
}
