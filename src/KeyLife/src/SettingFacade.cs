/*
 * Reads, validates and writes the key=value settings file next to the executable, and keeps the
 * loaded result in the static nowSetInfo that the rest of the program reads. readSetFile creates
 * the file from defaults when it is missing and parses it into a SettingInfo. setSetData then
 * turns each string into a value, replacing invalid ones with defaults and counting each
 * replacement in settingErrorCount. checkSetData validates a form's input without changing it, and
 * writeSetFile overwrites the file and makes the written object current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using KeyLife.src.lib;
using KeyLife.src.set;
using KeyLife.win;

namespace KeyLife.src
{
    /// <summary>
    /// 設定ファイルの読込・チェック・書込
    /// </summary>
    class SettingFacade : IDisposable
    {
        /// <summary>
        /// 設定ファイル(実行ファイルと同じ場所)
        /// </summary>
        static readonly string SET_FILE = Path.Combine(Application.StartupPath, "setting.ini");

        /// <summary>
        /// 現在の設定
        /// </summary>
        public static SettingInfo nowSetInfo = new SettingInfo();

        /// <summary>
        /// メインウィンドウ
        /// </summary>
        public MainWindow mw = FunctionFacade.mwobj;

        /// <summary>
        /// デフォルト値に戻した設定の数
        /// </summary>
        public int settingErrorCount = 0;

        /// <summary>
        /// 設定エラーを計上する
        /// </summary>
        public void CountSettingError()
        {
            // The count is per instance, so it covers only the conversions done through this
            // object.
            settingErrorCount++;
        }

        /// <summary>
        /// 設定ファイルを読み込み、現在の設定にする(無ければデフォルトで作成)
        /// </summary>
        public SettingInfo readSetFile()
        {
            SettingInfo si = new SettingInfo();
            List<string> readData = new List<string>();

            // A missing file is first written with default contents, so the read below always has
            // lines to parse.
            if (!File.Exists(SET_FILE))
            {
                string defData = string.Empty;
                using (CommonDataFormat cdf = new CommonDataFormat())
                {
                    cdf.getDefSetDataFormat(ref defData);
                }
                writeFile(defData);
            }
            using (FileInOut fio = new FileInOut())
            {
                fio.readLineData(SET_FILE, ref readData);
            }

            foreach (string line in readData)
            {
                // Splits at the first '=', so a value may itself contain '='. Lines without one
                // are skipped and both sides are trimmed: "Transparency = 80" gives key
                // Transparency and value 80.
                int pos = line.IndexOf('=');
                if (pos < 0)
                {
                    continue;
                }
                string val = line.Substring(pos + 1).Trim();
                // Unknown keys are ignored and a repeated key keeps its last value. A key absent
                // from the file leaves that string as a new SettingInfo has it, for setSetData to
                // replace if invalid.
                switch (line.Substring(0, pos).Trim())
                {
                    case "HotKey":       si.hotkeyStr = val; break;
                    case "WindowSize":   si.sizeStr = val;   break;
                    case "Position":     si.posStr = val;    break;
                    case "Color":        si.colorStr = val;  break;
                    case "Transparency": si.transStr = val;  break;
                }
            }

            // Conversion happens before nowSetInfo is replaced, so the shared settings never hold
            // unconverted strings.
            setSetData(si);
            nowSetInfo = si;
            return si;
        }

        /// <summary>
        /// 画面で入力された設定のチェック true:OK false:NG
        /// </summary>
        public bool checkSetData(SettingInfo si)
        {
            // && stops at the first failed check; window size is not among these checks.
            return new klHotKey().checkHotKeyCode(si.hotkeyStr)
                && checkTrans(si.transStr)
                && new SetPosition(this).setdataCheck(si.posStr)
                && new SetColor(this, DataCommon.DEF_SET_COLOR).setdataCheck(si.colorStr);
        }

        /// <summary>
        /// 文字列の設定を値にする(不正な値はデフォルト値)
        /// </summary>
        public void setSetData(SettingInfo si)
        {
            new SetSize(this, DataCommon.DEF_SET_WIN_SIZE).setData(si);
            new SetPosition(this).setData(si);
            new SetColor(this, DataCommon.DEF_SET_COLOR).setData(si);

            klHotKey hk = new klHotKey();
            // The hotkey string is replaced before getHotKeyCode fills modKey and keyCode by
            // reference, so those always come from a string that passed the check.
            if (!hk.checkHotKeyCode(si.hotkeyStr))
            {
                CountSettingError();
                si.hotkeyStr = DataCommon.DEF_SET_KEY;
            }
            hk.getHotKeyCode(ref si.modKey, ref si.keyCode, si.hotkeyStr);

            // The check guards the Parse below: "abc" or "150" becomes DEF_SET_TRANS, "50", and
            // trans becomes 50.
            if (!checkTrans(si.transStr))
            {
                CountSettingError();
                si.transStr = DataCommon.DEF_SET_TRANS;
            }
            si.trans = double.Parse(si.transStr);
        }

        /// <summary>
        /// 設定ファイルへ書き込み、現在の設定にする
        /// </summary>
        public void writeSetFile(SettingInfo si)
        {
            string writeData = string.Empty;
            using (CommonDataFormat cdf = new CommonDataFormat())
            {
                cdf.addSetDataFormat(si, ref writeData);
            }
            writeFile(writeData);
            nowSetInfo = si;
        }

        /// <summary>
        /// 設定ファイルを上書きする(無ければ作成)
        /// </summary>
        private void writeFile(string writeData)
        {
            using (FileInOut fio = new FileInOut())
            {
                // The file is created first when absent, so overWriteData always has a file to
                // write.
                if (!File.Exists(SET_FILE))
                {
                    fio.fileCreate(SET_FILE);
                }
                fio.overWriteData(SET_FILE, writeData);
            }
        }

        /// <summary>
        /// 不透明度(0～100%)のチェック
        /// </summary>
        private bool checkTrans(string transStr)
        {
            double trans;
            // Both ends are inclusive; "NaN" parses but fails both comparisons, so it is rejected.
            return double.TryParse(transStr, out trans) && 0 <= trans && trans <= 100;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
