/*
 * Carries one set of settings both as the raw text read in and as parsed values, starting from the
 * DataCommon defaults. Setting classes such as SetPosition and SetSize read the text fields and
 * write back the checked text together with the parsed values, so each text field and its value
 * stay in step.
 */
using System;
using KeyLife.src.lib;

namespace KeyLife.src
{
    /// <summary>
    /// 設定を行った結果を流し込む構造体
    /// </summary>
    public class SettingInfo
    {
        public string hotkeyStr = DataCommon.DEF_SET_KEY;   //ホットキーを表す文字列
        public int modKey = DataCommon.DEF_SET_MODKEY;      //モディファイアキー
        public int keyCode = DataCommon.DEF_SET_KEYCODE;    //キーコード

        public string transStr = DataCommon.DEF_SET_TRANS;  //透過度を表す文字列
        public double trans = double.Parse(DataCommon.DEF_SET_TRANS);   //透過度

        public string posStr = DataCommon.DEF_SET_POS;      //起動位置を表す文字列
        public bool freePosition = false;                   //true:自分で編集したポジション false:プリセットされたポジション
        /// <summary>
        /// posX and posY hold screen pixels once SetPosition.setData has run. Both start at 0.
        /// </summary>
        public int posX = 0;
        public int posY = 0;

        public string colorStr = DataCommon.DEF_SET_COLOR;  //配色設定を表す文字列
        public int color = Convert.ToInt32(DataCommon.DEF_SET_COLOR);         //配色設定スタイルのenum値


        public string sizeStr = DataCommon.DEF_SET_WIN_SIZE;          //ウィンドウサイズを表す文字列
        public int size = int.Parse(DataCommon.DEF_SET_WIN_SIZE);     //ウィンドウサイズ

        public bool startUpLink = false;        //スタートアップ登録有無
    }
}
