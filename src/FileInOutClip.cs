/*
 * Adds whole-file text reading and byte-level reading and writing to the FileInOut base class, for
 * use by the clipboard history store. The read methods report a missing file through a false
 * result instead of throwing. The write methods return true once their writer is closed.
 * BinaryWrite reuses BinaryRead to find the current length before appending.
 */
using System.Text;
using System.IO;

/// <summary>
/// クリップボード用のファイル入出力
/// </summary>
class FileInOutClip : KeyLife.src.FileInOut
{
    /// <summary>
    /// ファイルを文字列として読み込む
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="readData"></param>
    /// <returns></returns>
    public bool StringRead(string fileName, ref string readData)
    {
        //ファイル存在チェック
        if (!File.Exists(fileName))
        {
            // Unlike the base-class readers, no message box is shown here. The failure text is
            // placed in readData itself, so callers must check the return value before using the
            // data.
            readData = "ファイルが存在しません!!";
            return false;
        }

        //読込処理
        StreamReader reader = new StreamReader(fileName, Encoding.Default);
        readData = reader.ReadToEnd();
        reader.Close();

        return true;
    }

    /// <summary>
    /// ファイルをバイナリで読み込む
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="readData"></param>
    /// <returns></returns>
    public bool BinaryRead(string fileName, out byte[] readData)
    {
        //ファイル存在チェック
        if (!File.Exists(fileName))
        {
            readData = null;
            return false;
        }

        readData = File.ReadAllBytes(fileName);
        return true;
    }

    /// <summary>
    /// ファイルをバイナリで上書きする
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="writeData"></param>
    /// <returns></returns>
    public bool BinnaryOverWrite(string fileName, byte[] writeData)
    {
        // FileMode.Create truncates an existing file or creates a new one, so afterwards the file
        // holds exactly writeData.
        BinaryWriter writer = new BinaryWriter(File.Open(fileName, FileMode.Create));
        writer.Flush();
        writer.Write(writeData);
        writer.Close();

        return true;
    }

    /// <summary>
    /// ファイルの末尾にバイナリで書き足す
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="writeData"></param>
    /// <returns></returns>
    public bool BinaryWrite(string fileName, byte[] writeData)
    {
        int fileLength;
        byte[] existData;

        //現在のファイルサイズを取得
        BinaryRead(fileName, out existData);
        // A missing file gives length 0, and File.OpenWrite then creates the file, so writing
        // starts at offset 0. For example, an existing 10-byte file plus 4 new bytes ends up 14
        // bytes long.
        fileLength = (existData != null) ? existData.Length : 0;

        //末尾へ書き込み
        BinaryWriter writer = new BinaryWriter(File.OpenWrite(fileName));
        writer.Seek(fileLength, SeekOrigin.Begin);
        writer.Write(writeData);
        writer.Close();

        return true;
    }
}
