/*
 * Turns key-combination text such as "Ctrl + Alt + A" into modifier flags and a virtual-key code,
 * checks whether such text uses only supported tokens, and builds that text back from key events.
 * The main window handle is read once in the constructor, so that window must already exist.
 * setHotKey and changeHotKey parse text with getHotKeyCode and then register it through the base
 * class under the single id DataCommon.HOTKEY_ID. deleteHotKey removes that registration, and
 * runHotKey toggles a form's visibility.
 */
using System;
using System.Windows.Forms;
using KeyLife.src.lib;

namespace KeyLife.src
{
    /// <summary>
    /// MainWindowホットキー管理クラス
    /// </summary>
    public class klHotKey : HotKey
    {
        /// <summary>
        /// ウィンドウハンドル
        /// </summary>
        private IntPtr hkWnd;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public klHotKey()
        {
            //ウィンドウ取得
            this.hkWnd = FunctionFacade.mwobj.Handle;
        }
        /// <summary>
        /// 押されたキーから仮想コードとともに検索するコードを取得
        /// </summary>
        public void getHotKeyCode(ref int modKey, ref int key, string inputKey)
        {
            // A letter's position in this string is its offset from Keys.A; for example "C" gives
            // 2, so key becomes 65 + 2 = 67.
            string keyStr = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Both outputs are reset, so text with no recognised token yields 0 for modKey and 0
            // for key.
            key = 0;
            modKey = 0;
            //+で区切る
            string[] sp = inputKey.Split('+');
            // Modifier tokens are OR-ed together, but each non-modifier token overwrites key, so
            // the last such token wins; "Ctrl + Shift + Up" gives MOD_CONTROL | MOD_SHIFT and
            // Keys.Up.
            foreach (string s in sp)
            {
                // Trimming makes "Ctrl + A" and "Ctrl+A" parse the same, which matches the " + "
                // separator that ConvertModKeyName writes.
                string spName = s.Trim();
                switch (spName)
                {
                    case "Alt":
                        modKey = modKey | DataCommon.MOD_ALT;
                        break;
                    case "Ctrl":
                        modKey = modKey | DataCommon.MOD_CONTROL;
                        break;
                    case "Shift":
                        modKey = modKey | DataCommon.MOD_SHIFT;
                        break;
                    case "Space":
                        //スペースキーの仮想コード
                        key = (int)Keys.Space;
                        break;
                    case "Up":
                        //上キーの仮想コード
                        key = (int)Keys.Up;
                        break;
                    case "Down":
                        //下キーの仮想コード
                        key = (int)Keys.Down;
                        break;
                    case "Left":
                        //左キーの仮想コード
                        key = (int)Keys.Left;
                        break;
                    case "Right":
                        //右キーの仮想コード
                        key = (int)Keys.Right;
                        break;
                    default:
                        // Only one-character tokens map to keys; lowercase letters and symbols are
                        // not in keyStr and leave key unchanged. For example, "7" gives 48 + 7 =
                        // 55.
                        if (spName.Length == 1)
                        {
                            if (char.IsDigit(spName, 0))
                            {
                                //0以上9以下
                                int n = int.Parse(spName);
                                //+48(0の仮想コード)
                                key = (int)Keys.D0 + n;
                            }
                            else
                            {
                                int n = keyStr.IndexOf(spName);
                                if (n >= 0)
                                {
                                    //+65(Aの仮想コード)
                                    key = (int)Keys.A + n;
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 押されたキーホットキー設定OK
        /// </summary>
        public bool checkHotKeyCode(string inputKey)
        {
            // Accepts exactly the tokens getHotKeyCode understands. The break statements leave the
            // switch and not the loop, so any unknown token returns false at once. Empty text
            // splits into one empty token and is refused. A modifier alone, such as "Ctrl", still
            // returns true.
            string keyStr = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //+で区切る
            string[] sp = inputKey.Split('+');
            foreach (string s in sp)
            {
                string spName = s.Trim();
                switch (spName)
                {
                    case "Alt":
                        break;
                    case "Ctrl":
                        break;
                    case "Shift":
                        break;
                    case "Space":
                        break;
                    case "Up":
                        break;
                    case "Down":
                        break;
                    case "Left":
                        break;
                    case "Right":
                        break;
                    default:
                        if (spName.Length == 1)
                        {
                            if (char.IsDigit(spName, 0))
                            {
                                //0以上9以下
                                break;
                            }
                            else
                            {
                                int n = keyStr.IndexOf(spName);
                                if (n >= 0) { break; }
                            }
                        }
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 修飾子以外のキー名変換
        /// </summary>
        public void ConvertKeyName(System.Windows.Forms.Keys keyCode, int keyValue, out string keyName)
        {
            // The empty result marks an unsupported key, such as the function keys or Caps Lock,
            // which reach the default branch without matching.
            keyName = string.Empty;
            switch (keyCode)
            {
                // Keys.Menu is the code the Alt key itself reports.
                case System.Windows.Forms.Keys.Menu:
                    keyName = "Alt";
                    break;
                case System.Windows.Forms.Keys.ControlKey:
                    keyName = "Ctrl"; ;
                    break;
                case System.Windows.Forms.Keys.ShiftKey:
                    keyName = "Shift";
                    break;
                //また、Capital、F○キーがない
                case Keys.Space:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // These enum names are exactly the tokens getHotKeyCode accepts.
                    keyName = keyCode.ToString();
                    break;
                default:
                    //数値
                    if ((int)Keys.D0 <= keyValue && keyValue <= (int)Keys.D9)
                    { keyName = (keyValue - (int)Keys.D0).ToString(); }
                    //大文字
                    if ((int)Keys.A <= keyValue && keyValue <= (int)Keys.Z)
                    { keyName = keyCode.ToString(); }
                    break;
            }
        }
        /// <summary>
        /// 修飾子キーの名前取得
        /// </summary>
        public void ConvertModKeyName(Keys keyData, out string modKeyName)
        {
            modKeyName = string.Empty;
            // The mask keeps only the Shift, Control and Alt bits of the key data.
            Keys modifiers = keyData & Keys.Modifiers;

            //Shiftキー押下
            if ((modifiers & Keys.Shift) == Keys.Shift)
            {
                modKeyName = "Shift";
            }

            //Ctrlキー押下
            if ((modifiers & Keys.Control) == Keys.Control)
            {
                // The order is always Shift, then Ctrl, then Alt; Ctrl and Alt together give "Ctrl
                // + Alt".
                if (modKeyName == string.Empty) { modKeyName = "Ctrl"; }
                else { modKeyName = modKeyName + " + Ctrl"; }
            }

            //Altキー押下
            if ((modifiers & Keys.Alt) == Keys.Alt)
            {
                if (modKeyName == string.Empty) { modKeyName = "Alt"; }
                else { modKeyName = modKeyName + " + Alt"; }
            }
        }
        /// <summary>
        /// ホットキー実行時の動作
        /// </summary>
        public void runHotKey(Form obj)
        {
            // When the form is hidden, it is shown and then activated so it comes to the front.
            if (obj.Visible == true)
            {
                obj.Hide();
            }
            else
            {
                obj.Show();
                obj.Activate();
            }
        }
        /// <summary>
        /// ホットキー設定
        /// </summary>
        public void setHotKey(string inputKey)
        {
            int key = 0;
            int modKey = 0;
            this.getHotKeyCode(ref modKey, ref key, inputKey);
            // Unparsable text reaches the base class as modKey 0 and key 0.
            this.setHotkey(hkWnd, DataCommon.HOTKEY_ID, modKey, key);
        }
        /// <summary>
        /// ホットキー変更
        /// </summary>
        public void changeHotKey(string inputKey)
        {
            int key = 0;
            int modKey = 0;
            //今までのホットキーを削除
            this.delHotKey(this.hkWnd, DataCommon.HOTKEY_ID);
            this.getHotKeyCode(ref modKey, ref key, inputKey);
            //同じIDで登録(上書き)
            this.setHotkey(this.hkWnd, DataCommon.HOTKEY_ID, modKey, key);
        }
        /// <summary>
        /// Removes the registration under the same fixed id used by setHotKey and changeHotKey.
        /// </summary>
        public void deleteHotKey()
        {
            this.delHotKey(hkWnd, DataCommon.HOTKEY_ID);
        }
    }
}
