/*
 * Wraps user32 RegisterHotKey and UnregisterHotKey, so a window handle can hold a hotkey under an
 * id; callers pass MOD_* flags and a virtual key code, and neither wrapper returns the native
 * result.
 */
using System;
using System.Runtime.InteropServices;

namespace KeyLife.src.lib
{
    /// <summary>
    /// ホットキーの登録・解除(user32.dll)
    /// </summary>
    public class HotKey
    {
        [DllImport("user32.dll")]
        private static extern int RegisterHotKey(IntPtr hWnd, int id, int modKey, int key);

        [DllImport("user32.dll")]
        private static extern int UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// ホットキー登録
        /// </summary>
        public void setHotkey(IntPtr hWnd, int id, int modKey, int key)
        {
            RegisterHotKey(hWnd, id, modKey, key);
        }

        /// <summary>
        /// ホットキー解除
        /// </summary>
        public void delHotKey(IntPtr hWnd, int id)
        {
            UnregisterHotKey(hWnd, id);
        }
    }
}
