/*
 * Builds the text that is written to the settings file and the command list, and decodes stored
 * command paths. The three settings methods each produce five "Key=value" lines joined by CRLF,
 * always in the order HotKey, WindowSize, Position, Color, Transparency. The values come from the
 * DataCommon defaults, from separate strings, or from a SettingInfo. The command method turns each
 * list entry into a five-line block in a list the caller supplies. The class keeps no fields, and
 * Dispose exists so that callers can wrap it in using.
 */
using System;
using System.Collections.Generic;
using KeyLife.src.lib;

namespace KeyLife.src
{
    class CommonDataFormat:IDisposable
    {
        // キー設定情報をファイルに書込むフォーマット取得
        public void 
        getDefSetDataFormat(ref String writeData)
        {
            // The first line assigns writeData rather than appending to it, so whatever the caller
            // passed in is replaced.
            writeData  = "HotKey="       + DataCommon.DEF_SET_KEY     + "\r\n";
            writeData += "WindowSize="   + DataCommon.DEF_SET_WIN_SIZE + "\r\n";
            writeData += "Position="     + DataCommon.DEF_SET_POS     + "\r\n";
            writeData += "Color="        + DataCommon.DEF_SET_COLOR   + "\r\n";
            writeData += "Transparency=" + DataCommon.DEF_SET_TRANS   + "\r\n";
        }

        // キー設定情報をファイルに書込むフォーマット取得
        public void
        addSetDataFormat(String hotkey,
                      String pos,
                      String color,
                      String trans,
                      String size,
                      ref String writeData)
        {
            // The parameter order differs from the written order: size is the fifth parameter but
            // is written second, right after HotKey.
            writeData  = "HotKey="       + hotkey + "\r\n";
            writeData += "WindowSize="   + size   + "\r\n";
            writeData += "Position="     + pos    + "\r\n";
            writeData += "Color="        + color  + "\r\n";
            writeData += "Transparency=" + trans  + "\r\n";
        }

        // キー設定情報をファイルに書込むフォーマット取得
        public void
        addSetDataFormat(SettingInfo si,
                         ref String writeData)
        {
            writeData  = "HotKey="       + si.hotkeyStr + "\r\n";
            writeData += "WindowSize="   + si.sizeStr   + "\r\n";
            writeData += "Position="     + si.posStr    + "\r\n";
            writeData += "Color="        + si.colorStr  + "\r\n";
            writeData += "Transparency=" + si.transStr  + "\r\n";
        }
        
        // コマンドリストをファイルに書込むフォーマット取得
        public void 
        addCmdDataFormat(List<DataCommon.ListItemFull> cmdFullList,
                         ref List<String>              AddCmd)
        {
            // The method appends to AddCmd without clearing it, so existing entries stay ahead of
            // the new ones. Each item adds five entries: "<", the indented Number, Command and
            // Path lines, then "/>". An empty cmdFullList adds nothing.
            foreach(DataCommon.ListItemFull item in cmdFullList)
            {
                AddCmd.Add("<");
                AddCmd.Add(DataCommon.COM_SPACE + DataCommon.NUMBER + "=" + item.Num);
                AddCmd.Add(DataCommon.COM_SPACE + DataCommon.COMMAND + "=" + item.Command);
                AddCmd.Add(DataCommon.COM_SPACE + DataCommon.PATH + "=" + item.Path);
                AddCmd.Add("/>");
            }
        }
        
        // コマンド情報のパス部分に記された文字列を
        // デコードして返す
        public String
        getRunPathStr(String pathStr)
        {
            String returnStr = String.Empty;

            // "&eq;" is decoded before "&amp;", so a stored "&amp;eq;" turns into "&eq;" and not
            // into "=".
            returnStr = pathStr.Replace("&eq;", "=");
            // For example, "x&eq;1&amp;y" becomes "x=1&y" after the first replace and then the
            // second.
            returnStr = returnStr.Replace("&amp;", "&");
            return returnStr;            
        }

        public void Dispose()
        {
            // There is nothing to release, so Dispose only suppresses finalization.
            GC.SuppressFinalize(this);
        }
    }
}
