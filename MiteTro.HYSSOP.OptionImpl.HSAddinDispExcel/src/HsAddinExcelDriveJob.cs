using System;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System.Diagnostics;
using System.Windows.Forms;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel
{
    /// <summary>
    /// Excel連携ビュワージョブクラス
    ///
    /// </summary>
    /// v100.103:新規作成

    public class HsAddinExcelDriveJob : HySDotNetAddInBaseJob
    {
        /// <summary>
        /// メニューのコールバック
        /// 対象外のコールバック番号の場合、-1を返す。
        /// </summary>
        /// <param name="lCallBackNo">バーメニュー番号</param>
        /// <param name="bCheckOnOff">タグボタンのチェック状態</param>
        /// <returns>戻り値(０：正常、－１：対象外)</returns>
        /// v100.103:新設
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            long lRetCode = 0;

            // Only this menu number is handled here; any other number returns -1 to mark it as not
            // handled.
            if (lCallBackNo == HysAddinExcelDriveJobDefine.SAMPLE_EXCEL_START_UP)
            {
                string sFilename = "";
                // A cancelled dialog leaves the result at 0, the same code a successful start
                // returns.
                if (SelectCSVFile(ref sFilename) == 1)
                {
                    lRetCode = ExcelStartUp(sFilename);
                }
            }
            else
            {
                lRetCode = -1;
            }
            return lRetCode;
        }

        /// <summary>
        /// 初期化情報振分け&初期化
        /// </summary>
        /// <returns>初期化結果</returns>
        /// v100.103:新規作成
        public override bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// ビュワジョブ解放処理
        /// </summary>
        /// <returns>処理結果</returns>
        /// v100.103:新規作成
        public override bool Terminate()
        {
            return true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns>処理結果</returns>
        /// v100.103:新規作成
        public override bool ExitOK()
        {
            return true;
        }

        /// <summary>
        /// Excelファイル起動
        /// </summary>
        /// <param name="sFileName">起動するファイル名</param>
        /// <returns>処理結果（常に０）</returns> 
        protected virtual long ExcelStartUp(string sFileName)
        {
            HySFile csHySFile = new HySFile(sFileName);
            // A missing file is skipped with no message, and the method still returns 0.
            if (csHySFile.Exist())
            {
                // Passing the file path instead of a program opens it in whatever program is
                // registered for its extension. Mono runs a document given so as a program: under
                // Unix the desktop's opener (xdg-open) is given the file.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", "\"" + sFileName + "\"");
                }
                else
                {
                    Process.Start(sFileName);
                }
            }

            return 0;
        }

        /// <summary>
        /// CSVのファイル選択処理
        /// </summary>
        /// <param name="sFileName">選択されたファイル名</param>
        /// <returns>１：選択あり、０：選択なし</returns>
        protected virtual long SelectCSVFile(ref string sFileName)
        {
            long lRt = 0;
            OpenFileDialog cFileDlg = new OpenFileDialog();

            //　CSVファイルキー
            cFileDlg.FileName = ".csv";
            //　デフォルトパスを作業環境のデータ格納場所とする
            cFileDlg.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString() + "\\";
            //　見出しを日本語表示とする
            cFileDlg.Filter = HysAddinExcelDriveResource.FILE_DLG_FILTER_CSV;
            cFileDlg.Title = HysAddinExcelDriveResource.FILE_DLG_TITLE_CSV;
            //　カレントディレクトリを記憶するかを決定する（True：記憶する、False：記憶しない）
            cFileDlg.RestoreDirectory = true;
            //　ダイアログの表示
            if (cFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The path is written back only on OK, so on cancel the caller's value is left
                // unchanged.
                sFileName = cFileDlg.FileName;
                lRt = 1;
            }

            return lRt;
        }

    }
}
