/*
 * Resolves the window-position setting into screen coordinates and records the result in a
 * SettingInfo. setData first takes the window width from SettingInfo.size. It then uses one of
 * three sources: a named preset computed against the working area of the monitor showing the main
 * window, the window's current location, or an "x,y" string. Text that cannot be parsed falls back
 * to the bottom-right default and is counted as a setting error on the facade. setdataCheck
 * validates the same text separately.
 */
using System;
using System.Windows.Forms;
using KeyLife.src.lib;

namespace KeyLife.src.set
{
    class SetPosition : ISettingData
    {
        private SettingFacade fs;
        private string posDef;      //デフォルト値(文字列)。右下

		/// <summary>
		/// Used as the window width in every placement calculation. It is 300 until SetWinSize
		/// replaces it, so setData must call SetWinSize before computing a position.
		/// </summary>
		private int mainWinSize = 300;	//ウィンドウサイズ

        public SetPosition(SettingFacade formSet) {
            this.fs = formSet;
        }

        /// <summary>
        /// "Free" is accepted here but isFixDispPos does not list it, so setData treats it as free
        /// text, which then fails to parse unless freePosition is set.
        /// </summary>
        public bool setdataCheck(string setDataStr)
        {
            bool rc = true;

			//プリセット位置
			if ("左上".Equals(setDataStr) ||
				"左下".Equals(setDataStr) ||
				"右上".Equals(setDataStr) ||
				"右下".Equals(setDataStr) ||
				"まんなか".Equals(setDataStr) ||
				"Free".Equals(setDataStr))
			{
				rc = true;
				return rc;
			}

			//直接指定
			string[] posDatas = setDataStr.Split(',');
			// A direct position needs exactly two comma-separated integers, both zero or more. For
			// example, "100, 200" passes, while "100" and "-1,5" fail.
			if (posDatas.Length == 2)
			{	
				try
				{
					int setValX = int.Parse(posDatas[0].Trim());
					int setValY = int.Parse(posDatas[1].Trim());
					
					if (setValX < 0 || setValY < 0)
					{
						rc = false;
					}
				}
				catch
				{
					rc = false;
				}
			}
			else 
			{
				rc = false;
			}

			return rc;
        }


		public void setData(SettingInfo si)
		{
			string posStr = si.posStr;
            // The size is applied first because the preset and default positions subtract
            // mainWinSize from the working-area width.
            SetWinSize(si.size);

			//引数の値をもとに画面位置を設定する
            int outPosX, outPosY;
            bool isFixDisp = isFixDispPos(posStr);
			if (isFixDisp)
			{
				//引数の値が「左上」や「右下」だった場合
                getFixDispPos(posStr, out outPosX, out outPosY);
			}
            else
            {
                if (si.freePosition)
                {
                    // With freePosition set, the window's current location is kept and posStr is
                    // ignored.
                    getNowDispPos(out outPosX, out outPosY);
                }
                else
                {
                    getFreeStrDispPos(posStr, out outPosX, out outPosY);
                }
                // posStr is rewritten as the resolved "x,y" text, so " 10 , 20" becomes "10,20".
                posStr = outPosX.ToString() + "," + outPosY.ToString();

                // getFreeStrDispPos reports failure as -1, so an explicit coordinate of -1 is also
                // treated as invalid and replaced by the bottom-right default.
                if ((outPosX == -1) || (outPosY == -1))
                {
                    getDefaultDispPos(out outPosX, out outPosY);
                    fs.CountSettingError();

                    isFixDisp = true;
                    posStr = "右下";
                }
            }


            //構造体に設定する
            si.posStr = posStr;
            // After this, freePosition is true only when free coordinates were kept.
            si.freePosition = !isFixDisp;
			si.posX = outPosX;
			si.posY = outPosY;
		}

        /// <summary>
        /// 現在表示しているウィンドウ座標を取得
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        public void getNowDispPos(out int posX, out int posY)
        {
            posX = fs.mw.Location.X;
            posY = fs.mw.Location.Y;
        }


        /// <summary>
        /// デフォルトの位置に設定
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        public void getDefaultDispPos(out int posX, out int posY)
        {
			int workAreaWidth, workAreaHeight;

			// Height comes from the live window, while width comes from the size setting. For
			// example, a 1920x1040 working area at origin 0,0 with width 300 and height 200 gives
			// 1620,840.
			int winWidth = mainWinSize;
			int winHeight = fs.mw.Height;
			workAreaWidth = System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Width;
			workAreaHeight = System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Height;

			//右下
			posX = workAreaWidth - winWidth;
			posY = workAreaHeight - winHeight;
			//作業領域の位置(上・左のタスクバー、サブモニタ)を足す
			posX += System.Windows.Forms.Screen.GetWorkingArea(fs.mw).X;
			posY += System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Y;
        }


        /// <summary>
        /// 定位置でウィンドウを配置する
        /// </summary>
        /// <param name="DispPos"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
		public void getFixDispPos(string DispPos, out int posX, out int posY)
        {
			int workAreaWidth, workAreaHeight;

			int winWidth = mainWinSize;
			int winHeight = fs.mw.Height;
			workAreaWidth = System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Width;
			workAreaHeight = System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Height;

			//右下の位置を基準にする
			posX = workAreaWidth - winWidth;
			// Every case starts from the bottom-right corner and overrides only the coordinates it
			// changes. Unknown text falls through and stays bottom-right. "まんなか" halves both
			// offsets, so the numbers above give 810,420 before the working-area origin is added.
			posY = workAreaHeight - winHeight;

			switch (DispPos)
            {
				//左上
                case "左上":
					posX = 0;
					posY = 0;
					break;

				//左下
                case "左下":
					posX = 0;
					break;

				//右上
                case "右上":
                    posY = 0;
                    break;

				//右下
                case "右下":
                    break;

				//真ん中
                case "まんなか":
                    posX = posX / 2;
                    posY = posY / 2;
                    break;

                default:
                    break;
            }
			//作業領域の位置(上・左のタスクバー、サブモニタ)を足す
			posX += System.Windows.Forms.Screen.GetWorkingArea(fs.mw).X;
			posY += System.Windows.Forms.Screen.GetWorkingArea(fs.mw).Y;
        }

        /// <summary>
        /// 文字列"カンマ"でパースして表示位置に設定
        /// </summary>
        /// <param name="DispPos"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        public void getFreeStrDispPos(string DispPos, out int posX, out int posY)
        {
			string[] posDatas = DispPos.Split(',');
            // Both outputs start at -1, so a part count other than two, or any parse failure,
            // leaves -1 for setData to detect. If X parses but Y fails, X keeps its value and Y
            // stays -1.
            posX = -1;
            posY = -1;

			if (posDatas.Length == 2)
			{	
				try
				{
					posX = int.Parse(posDatas[0].Trim());
					posY = int.Parse(posDatas[1].Trim());
				}
				catch
				{
				}
			}
        }


		public bool isFixDispPos(string checkStr)
		{
			// Matches only the five preset names exactly. "Free" and coordinate text both return
			// false.
			if ("左上".Equals(checkStr) ||
				"左下".Equals(checkStr) ||
				"右上".Equals(checkStr) ||
				"右下".Equals(checkStr) ||
				"まんなか".Equals(checkStr))
			{
				return true;
			}

			return false;
		}

		public void SetWinSize(int size)
		{
			mainWinSize = size;
		}
    }
}
