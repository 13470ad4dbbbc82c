/*
 * Base form whose constructor registers it with a FunctionFacade and calls delHotKey; MemClear
 * reverses this with clearSubWindow and setHotKey, then disposes the form and forces a collection.
 */
using System;
using System.Windows.Forms;

namespace KeyLife.win
{
    public class SubWindow : Form
    {


        /*
         * コンストラクタ
         */
        public SubWindow()
        {
            using (KeyLife.src.FunctionFacade ff = new KeyLife.src.FunctionFacade())
            {
                ff.setSubWindow(this);
                ff.delHotKey();
            }

        }

        /*
         * 後始末
         * 戻り値：
         *  trueメモリ解放
         */
        protected virtual void MemClear()
        {

            using (KeyLife.src.FunctionFacade ff = new KeyLife.src.FunctionFacade())
            {
                // The registration is undone before base.Dispose runs.
                ff.clearSubWindow();
                ff.setHotKey();
            }

            base.Dispose();
            GC.Collect();
        }

    }
}
