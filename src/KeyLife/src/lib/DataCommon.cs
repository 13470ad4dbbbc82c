/*
 * Constants shared across the program: setting defaults, command-file keys, Win32 hotkey and
 * message values, edit modes, and the two structs for command-list entries and completion names.
 */
using System.IO;
using System.Windows.Forms;

namespace KeyLife.src.lib
{
    /// <summary>
    /// 共通の定数・構造体
    /// </summary>
    public class DataCommon
    {
        #region 設定ファイルのデフォルト値

        public const string DEF_SET_KEY = "Shift + Ctrl + K";               //ホットキー
        /// <summary>
        /// 6, the Shift and Ctrl flags, matching the modifiers written in DEF_SET_KEY;
        /// DEF_SET_KEYCODE supplies the K.
        /// </summary>
        public const int DEF_SET_MODKEY = MOD_SHIFT | MOD_CONTROL;          //ホットキーの修飾キー
        public const int DEF_SET_KEYCODE = (int)Keys.K;                      //ホットキーの仮想コード(K)
        public const string DEF_SET_WIN_SIZE = "300";                       //ウィンドウサイズ
        public const string DEF_SET_POS = "右下";                           //表示位置
        /// <summary>
        /// Six hex digits with no # prefix; setWindowInfo forces full alpha, so the colour is
        /// opaque.
        /// </summary>
        public const string DEF_SET_COLOR = "336699";                       //背景色(16進数、数字のみ)
        /// <summary>
        /// A percentage from 0 to 100; setWindowInfo divides it by 100 for Opacity.
        /// </summary>
        public const string DEF_SET_TRANS = "50";                           //不透明度(%)

        #endregion

        #region コマンドファイル

        public static readonly string CMD_FILE = Path.Combine(Application.StartupPath, "command.txt");
        public const string COM_SPACE = "  ";           //項目の字下げ
        /// <summary>
        /// Key names in the command file, written as Key=value lines such as Command=diary.
        /// </summary>
        public const string NUMBER = "Num";             //番号のキー
        public const string COMMAND = "Command";        //コマンドのキー
        public const string PATH = "Path";              //パスのキー

        #endregion

        #region Win32

        /// <summary>
        /// Modifier flags for RegisterHotKey, combined with OR.
        /// </summary>
        public const int MOD_ALT = 0x0001;
        public const int MOD_CONTROL = 0x0002;
        public const int MOD_SHIFT = 0x0004;
        public const int HOTKEY_ID = 0x0001;            //KeyLifeのホットキーID
        public const int WM_HOTKEY = 0x0312;
        public const int WM_NCHITTEST = 0x0084;
        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;

        #endregion

        /// <summary>
        /// EditCommandItem treats every value other than EDIT_TYPE_ADD as a change.
        /// </summary>
        public const int EDIT_TYPE_ADD = 0;             //コマンド追加
        public const int EDIT_TYPE_CHANGE = 1;          //コマンド変更
        public const bool CLIP = true;                  //クリップ機能の有無

        /// <summary>
        /// コマンドリストの1件
        /// </summary>
        public struct ListItemFull
        {
            public string Num;
            public string Command;
            public string Path;
        }

        /// <summary>
        /// 入力欄の補完に使うコマンド
        /// </summary>
        public struct SubCmdListItem
        {
            public string Command;
        }
    }
}
