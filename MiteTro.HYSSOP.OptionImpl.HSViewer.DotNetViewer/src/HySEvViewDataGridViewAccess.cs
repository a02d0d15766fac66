/*
 * Manages a DataGridView laid out as one file-name column followed by a checkbox column and a
 * data-label column for each data item, and tracks which data cells are ticked.
 * SetDataGridViewHeader builds the columns, DataGridViewNameInput fills one row per read file, and
 * CheckBoxReadOnly locks every non-checkbox cell. RemoveColumns and the Clear methods shrink the
 * grid and the caller's parallel arrays when a file goes. GetCheckPlace (up to 16 ticks in
 * caller-owned row and column arrays) and GetBarCheckPlace (a single tick) read the grid's current
 * cell and share the count m_Check with CheckNum and InitCheckNum. m_MaxDataNum is the number of
 * checkbox/data pairs assumed to exist, so column indices stay correct only while it matches the
 * grid.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using System.IO;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>データグリッドビューアストラクションクラス（HySEvViewDataGridViewAccess）</summary>
    internal class HySEvViewDataGridViewAccess
    {
        #region ローカル変数の宣言

        /// <summary>最大のデータ数</summary>
        int m_MaxDataNum;

        /// <summary>チェックした数</summary>
        int m_Check;

        /// <summary>
        /// Upper limit on ticks held by GetCheckPlace; the i_Row and i_Column arrays it fills need
        /// at least this many slots, since the highest slot written is 15.
        /// </summary>
        const int MaxSelectNum = 16;
        #endregion

        #region プロパティ定義

        /// <summary>チェックした数</summary>
        /// <param name="value">チェックした数</param>
        /// <returns>チェックした数</returns>
        public int CheckNum
        {
            // Write-only; GetCheckPlace and GetBarCheckPlace continue from the count set here, so
            // it must agree with how many filled slots the caller's arrays hold.
            set { m_Check = value; }
        }
        #endregion

        #region チェックした場所をデータグリッドビューから取得するメソッド(複数)
        /// <summary>[GetCheckPlace]メソッド</summary>
        /// <param name="cs_Dgv">データグリッドビュー</param>
        /// <param name="i_Row">チェックした行</param>
        /// <param name="i_Column">チェックした列</param>
        /// <returns>チェックの数</returns>
        public int GetCheckPlace(DataGridView cs_Dgv, ref int[] i_Row, ref int[] i_Column)
        {
            // チェックのセルのとき
            if (!cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].ReadOnly)
            {
                // チェックのとき
                if ((bool)cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].Value)
                {
                    // Below the limit the new tick is appended at slot m_Check - 1 after the
                    // increment, so filled slots keep the order in which ticks were made.
                    if (m_Check < MaxSelectNum)
                    {
                        // チェックした数を加える。
                        m_Check = m_Check + 1;

                        // 列と行数を格納していく。
                        i_Column[m_Check - 1] = cs_Dgv.CurrentCell.ColumnIndex / 2;
                        // The stored column is ColumnIndex / 2, the data item index: the checkbox
                        // for item k sits at grid column 2k+1, so a tick in column 5 is stored as
                        // item 2, matching the 2*iColumn+1 mapping in GetBarCheckPlace.
                        i_Row[m_Check - 1] = cs_Dgv.CurrentCell.RowIndex;
                    }
                    else
                    {
                        // A tick past the limit is undone in the cell and committed at once, so
                        // the grid does not keep the checked state; the arrays and m_Check stay as
                        // they were.
                        cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].Value = false;
                        cs_Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        
                        System.Windows.Forms.MessageBox.Show(HysMessage.GetString("HYS_MSG_WARNING_OVER_READ_FILE16"));

                        // Selection moves to the file-name cell of the same row.
                        cs_Dgv[0, cs_Dgv.CurrentCell.RowIndex].Selected = true;

                        return MaxSelectNum;
                    }
                }
                // チェックを外したとき
                else if (!(bool)cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].Value)
                {
                    // チェックした数を減らす
                    for (int imouse_no = 0; imouse_no < m_Check; imouse_no++)
                    {
                        // 現在のマウスのチェックが行と列がi_Column,i_Rowと等しいか。
                        if (i_Column[imouse_no] == cs_Dgv.CurrentCell.ColumnIndex / 2 &&
                            i_Row[imouse_no] == cs_Dgv.CurrentCell.RowIndex)
                        {
                            // The cleared tick is found by matching both item index and row, and
                            // later entries shift down one slot to close the gap: rows [3,5,7]
                            // with the tick on row 5 removed become [3,7,-1], and m_Check drops
                            // from 3 to 2.
                            for (int icheck_no = imouse_no; icheck_no < (m_Check - 1); icheck_no++)
                            {
                                i_Column[icheck_no] = i_Column[icheck_no + 1];
                                i_Row[icheck_no] = i_Row[icheck_no + 1];
                            }

                            // The freed last slot is marked -1, which no row or item index can
                            // equal.
                            i_Column[m_Check - 1] = -1;
                            i_Row[m_Check - 1] = -1;

                            m_Check--;
                        }
                    }
                }
            }
            // チェック以外のセルがクリックされたとき
            else
            {
                // 削除した行の数
                int iDelCheck = 0;

                // ColumnIndexが0のとき（ファイル名）のとき。
                if (cs_Dgv.CurrentCell.ColumnIndex == 0)
                {
                    // i_Rowを逆順に設定していく。
                    for (int iDownCheck = m_Check - 1; iDownCheck >= 0; iDownCheck--)
                    {
                        // A click on a file-name cell removes every stored tick on that row,
                        // shifting later entries down and counting removals in iDelCheck; a click
                        // on any other read-only cell, such as a data label, leaves the arrays and
                        // the count unchanged.
                        for (int iCheck = 0; iCheck <= iDownCheck; iCheck++)
                        {
                            if (cs_Dgv.CurrentCell.RowIndex == i_Row[iCheck])
                            {
                                for (int iStoreCheck = iCheck; iStoreCheck < m_Check - 1; iStoreCheck++)
                                {
                                    i_Row[iStoreCheck] = i_Row[iStoreCheck + 1];
                                    i_Column[iStoreCheck] = i_Column[iStoreCheck + 1];
                                }

                                // The slot cleared is iDownCheck, the current upper bound of the
                                // scan, so entries shifted into lower slots are still compared on
                                // this pass.
                                i_Row[iDownCheck] = -1;
                                i_Column[iDownCheck] = -1;
                                iDelCheck++;
                            }
                        }
                    }

                    // 削除状態でi_Rowを再定義する。
                    for (int iReMakeCheck = 0; iReMakeCheck < m_Check; iReMakeCheck++)
                    {
                        // Ticks on rows below the removed row move up by one to follow the grid's
                        // row indices; -1 slots never match because RowIndex is never negative.
                        // Example: rows [2,5] with row 2 clicked become [5,-1], then [4,-1], and
                        // m_Check goes from 2 to 1.
                        if (cs_Dgv.CurrentCell.RowIndex < i_Row[iReMakeCheck])
                        {
                            i_Row[iReMakeCheck] = i_Row[iReMakeCheck] - 1;
                        }
                    }
                }

                // The count is lowered only after the re-index loop, so that loop still visits
                // every slot that held a tick before the removal.
                m_Check = m_Check - iDelCheck;

                return m_Check;
            }
            return m_Check;
        }
        #endregion

        #region チェックした場所をデータグリッドビューから取得するメソッド
        /// <summary>[GetBarCheckPlace]メソッド</summary>
        /// <param name="cs_Dgv">データグリッドビュー名</param>
        /// <param name="iRow">チェックした行数</param>
        /// <param name="iColumn">チェックした列数</param>
        /// <returns>[m_Check]チェックした数</returns>
        public int GetBarCheckPlace(DataGridView cs_Dgv, ref int iRow, ref int iColumn)
        {
            // チェックのセルのとき
            if (!cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].ReadOnly)
            {
                // マウスがチェックされているかどうか判定
                if ((bool)cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].Value)
                {
                    // チェックのとき

                    // 過去にチェックしているか
                    if (m_Check == 1)
                    {
                        // When a tick is already stored, its checkbox is cleared before the new
                        // one is recorded, so only one stays ticked; the stored item index maps
                        // back to its check column as 2*iColumn+1, so item 2 is column 5.
                        cs_Dgv[2 * iColumn + 1, iRow].Value = false;
                    }

                    // Commitする
                    cs_Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    // チェックした数を加える。
                    m_Check = 1;

                    // 列と行数を格納していく。
                    iColumn = cs_Dgv.CurrentCell.ColumnIndex / 2;
                    // There is no array here: iRow and iColumn hold the one current tick, and this
                    // method only ever sets m_Check to 1 or 0.
                    iRow = cs_Dgv.CurrentCell.RowIndex;
                }
                else if (!(bool)cs_Dgv[cs_Dgv.CurrentCell.ColumnIndex, cs_Dgv.CurrentCell.RowIndex].Value)
                {
                    // チェックのないとき

                    // チェックした数を減らす
                    m_Check = 0;

                    // -1 in both outputs means nothing is ticked.
                    iColumn = -1;
                    iRow = -1;
                }
            }
            else// チェック以外のセルがクリックされたとき
            {
                // A click on the selected row's file-name cell is taken as deleting that row, so
                // the selection is dropped.
                if (cs_Dgv.CurrentCell.ColumnIndex == 0 && cs_Dgv.CurrentCell.RowIndex == iRow)
                {
                    iColumn = -1;
                    iRow = -1;

                    m_Check = 0;
                }
                else if (cs_Dgv.CurrentCell.ColumnIndex == 0 && cs_Dgv.CurrentCell.RowIndex < iRow)
                {
                    // 削除状態でi_Rowを再定義する。
                    iRow = iRow - 1;
                }
            }
            // A click on a data-label cell, or on a file-name cell below the ticked row, changes
            // nothing.
            return m_Check;
        }
        #endregion

        #region 最大のデータ数格納メソッド
        /// <summary>[SetMaxDataNum]メソッド</summary>
        /// <param name="DataNum">０から始める最大のデータ数</param>
        public void SetMaxDataNum(int DataNum)
        {
            // 最大のデータ数の格納
            if (m_MaxDataNum < DataNum)
            {
                // The stored value only grows here; RemoveColumns is where it can shrink.
                m_MaxDataNum = DataNum;
            }
        }
        #endregion

        #region データグリッドビューの列削除メソッド
        /// <summary>[RemoveColumns]メソッド</summary>
        /// <param name="csDgv">データグリッドビュー名</param>
        /// <param name="csFileData">CSV構造体(1次元)</param>
        /// <param name="ifReadNum">ファイルを読み込んだ数</param>
        public void RemoveColumns(DataGridView csDgv,
            HySCSVFileDim1Data[] csFileData, int ifReadNum)
        {
            // csFileData構造体から最大のデータ数を求める。
            int iDataNum = 0;
            long lDim = 0;

            // The widest of the first ifReadNum files decides how many checkbox/data pairs remain,
            // so csFileData needs non-null entries up to that count.
            for (int iData = 0; iData < ifReadNum; iData++)
            {
                csFileData[iData].GetDimention(ref lDim);
                if (iDataNum < (int)lDim)
                {
                    iDataNum = (int)lDim;
                }
            }

            // Columns are removed from the highest index down so lower indices stay valid: with
            // m_MaxDataNum 3 and a widest file of 1 item, columns 6, 5, 4 and 3 go, leaving file
            // name, check 1 and data 1. Nothing is removed if the widest file still needs every
            // existing pair.
            for (int ic = (2 * m_MaxDataNum); ic > (2 * iDataNum); ic--)
            {
                csDgv.Columns.RemoveAt(ic);

                // When no data columns remain (widest file 0), the file-name column is removed
                // too, leaving an empty grid that SetDataGridViewHeader rebuilds from scratch.
                if (ic == 1)
                {
                    csDgv.Columns.RemoveAt(0);
                }
            }

            // 最大値を入れ替える
            m_MaxDataNum = iDataNum;
        }
        #endregion

        #region CSVファイル削除メソッド
        /// <summary>[ClearCsvFile]メソッド</summary>
        /// <param name="csFileData">CSV構造体(1次元)</param>
        /// <param name="i_index">データを削除したい配置</param>
        public void ClearCsvFile(HySCSVFileDim1Data[] csFileData, int i_index)
        {
            // csFileData[i_index]以降を前に詰める。
            for (int i = i_index; i < csFileData.Length - 1; i++)
            {
                // Entries after i_index move down one slot and the last becomes null, so the array
                // keeps its length: [a,b,c] with index 0 becomes [b,c,null]. On an empty array the
                // final write throws.
                csFileData[i] = csFileData[i + 1];
            }

            // 末端のデータをnullに戻す。
            csFileData[csFileData.Length - 1] = null;
        }
        #endregion

        #region ファイル名削除メソッド
        /// <summary>[ClearFileName]メソッド</summary>
        /// <param name="sFileName">ファイル名の配列</param>
        /// <param name="i_index">データを削除したい配置</param>
        public void ClearFileName(string[] sFileName, int i_index)
        {
            // sFileName[i_index]以降を前に詰める。
            for (int i = i_index; i < sFileName.Length - 1; i++)
            {
                // Same shifting as ClearCsvFile, applied to the file-name array so it stays
                // parallel to the CSV array.
                sFileName[i] = sFileName[i + 1];
            }

            // 末端のデータをnullに戻す。
            sFileName[sFileName.Length - 1] = null;
        }
        #endregion

        #region レコード数削除メソッド
        /// <summary>[ClearFileRecord]メソッド</summary>
        /// <param name="iRecordNum">ファイルのレコード数</param>
        /// <param name="i_index">データを削除したい配置</param>
        public void ClearFileRecord(int[] iRecordNum, int i_index)
        {
            // iRecordNum[i_index]以降を前に詰める。
            for (int i = i_index; i < iRecordNum.Length - 1; i++)
            {
                // Same shifting for record counts, with the freed last slot set to 0 instead of
                // null.
                iRecordNum[i] = iRecordNum[i + 1];
            }

            // 末端のデータを0に戻す。
            iRecordNum[iRecordNum.Length - 1] = 0;
        }
        #endregion

        #region データグリッドビューのヘッダー名の設定
        //***************************************************************************
        // Function     : データグリッドビューのヘッダー名の設定
        //***************************************************************************
        public void SetDataGridViewHeader(DataGridView csDgv,
            int DataNum)
        {
            // データグリッドビューの列追加
            if (csDgv.Columns.Count == 0)
            {
                // The file-name column is created only on an empty grid, so repeated calls never
                // add a second one; it is frozen so it stays in place while the data columns
                // scroll.
                csDgv.Columns.Clear();
                DataGridViewTextBoxColumn cs_DgvColumnsFileName =
                    new DataGridViewTextBoxColumn();
                cs_DgvColumnsFileName.SortMode =
                    DataGridViewColumnSortMode.NotSortable;
                csDgv.Columns.Add(cs_DgvColumnsFileName);
                csDgv.Columns[0].HeaderText = Properties.HysDotNetViewerResources.GRAPH_COL_FILENAME;
                csDgv.Columns[0].Width = 200;
                csDgv.Columns[0].Frozen = true;
            }

            // データ数Maxと最大データ数が異なる時に列追加
            if (m_MaxDataNum < DataNum)
            {
                // Only the pairs beyond m_MaxDataNum are added. This method reads m_MaxDataNum but
                // never updates it, so SetMaxDataNum must be called with the new count before the
                // next call, or the same pairs are appended again.
                int length = DataNum - m_MaxDataNum;
                DataGridViewTextBoxColumn[] cs_DgvColumnsData = new DataGridViewTextBoxColumn[length];
                DataGridViewCheckBoxColumn[] cs_DgvColumnsCheck = new DataGridViewCheckBoxColumn[length];

                for (int iCol = 0; iCol < length; iCol++)
                {
                    cs_DgvColumnsData[iCol] =
                            new DataGridViewTextBoxColumn();
                    cs_DgvColumnsData[iCol].SortMode =
                            DataGridViewColumnSortMode.NotSortable;

                    cs_DgvColumnsCheck[iCol] =
                            new DataGridViewCheckBoxColumn();
                }

                for (int iCol = m_MaxDataNum; iCol < DataNum; iCol++)
                {
                    // Adding the checkbox and then the label column for each item keeps the order
                    // file name, check 1, data 1, check 2, and so on: item 0 gets columns 1 and 2,
                    // with the data header GRAPH_COL_DATA plus "1". These indices assume the grid
                    // already has exactly 1 + 2*m_MaxDataNum columns.
                    csDgv.Columns.Add(cs_DgvColumnsCheck[iCol - m_MaxDataNum]);
                    csDgv.Columns[2 * iCol + 1].HeaderText = Properties.HysDotNetViewerResources.GRAPH_COL_CHECK;

                    csDgv.Columns.Add(cs_DgvColumnsData[iCol - m_MaxDataNum]);
                    csDgv.Columns[2 * (iCol + 1)].HeaderText = Properties.HysDotNetViewerResources.GRAPH_COL_DATA + (iCol + 1).ToString();
                }
            }
        }
        #endregion

        #region データの列挙（ファイル名以外）
        //***************************************************************************
        // Function     : DataGridViewNameInput
        // Detail       : データの列挙（ファイル名以外）
        // Prameter     : HySCSVFileDim1Data Header 
        //              : int DataNum　データの数のみ入力
        //              : int i_ReadFileNum　読み込んだファイル数のみ入力
        // Return       : 
        // ****************************************************************************
        public void DataGridViewNameInput(DataGridView csDgv, HySCSVFileDim1Data Header,
            string[] sFileName, int i_DataNum, int i_ReadFileNum)
        {
            //データ表示
            csDgv[0, i_ReadFileNum - 1].Value = Path.GetFileName(sFileName[i_ReadFileNum - 1]);

            // i_ReadFileNum is a 1-based count, so the file name (directory stripped) and the
            // labels go into row i_ReadFileNum - 1. Label k goes to data column 2(k+1), and
            // sLabelName needs at least i_DataNum entries.
            HySString[] sLabelName = Header.GetDataLabelName();
            for (int iCol = 0; iCol < i_DataNum; iCol++)
            {
                csDgv[(iCol + 1) * 2, i_ReadFileNum - 1].Value =
                    sLabelName[iCol].ToString().Trim();
            }

            // Checkboxes for items this file lacks, up to m_MaxDataNum, become read-only: a file
            // with 2 items in a 4-item grid gets columns 5 and 7 locked.
            for (int iCol = i_DataNum; iCol < m_MaxDataNum; iCol++)
            {
                csDgv[2 * iCol + 1, i_ReadFileNum - 1].ReadOnly = true;
            }
        }
        #endregion

        #region チェックボックスの編集を可能にしたり、不可能にしたりする。
        //***************************************************************************
        // Function     : [void]CheckBoxReadOnly
        // Detail       : チェックボックスの編集を可能にしたり、不可能にしたりする。
        // Prameter     : DataGridView csDgv
        // Return       : なし
        // ****************************************************************************
        public void CheckBoxReadOnly(DataGridView csDgv)
        {
            // ファイル名・データの列はReadOnlyをTrue、値のないデータの隣のチェックボックスもTrueにしていく。
            for (int iRow = 0; iRow < csDgv.Rows.Count; iRow++)
            {
                for (int iCol = 0; iCol < csDgv.Columns.Count; iCol++)
                {
                    // Even columns are the file-name and data-label columns and become read-only;
                    // an empty label also locks the checkbox just left of it. GetCheckPlace and
                    // GetBarCheckPlace use these flags to tell a checkbox click from any other
                    // cell.
                    if ((iCol % 2) == 0)
                    {
                        csDgv[iCol, iRow].ReadOnly = true;
                        if (csDgv[iCol,iRow].Value==null)
                        {
                            csDgv[iCol - 1, iRow].ReadOnly= true;
                        }
                    }
                }
            }
        }
        #endregion

        #region 行を削除するメソッド
        //***************************************************************************
        // Function     : [void]RemoveRow
        // Detail       : 行を削除するメソッド
        // Prameter     : DataGridView csDgv
        // Prameter     : int Num
        // Return       : なし
        // ****************************************************************************
        public void RemoveRow(DataGridView csDgv, int Num)
        {
            // Only the grid row is removed; stored tick rows are re-indexed by the file-name-click
            // branch of GetCheckPlace or GetBarCheckPlace.
            csDgv.Rows.RemoveAt(Num);
        }
        #endregion

        #region チェックの数の初期化メソッド
        //***************************************************************************
        // Function     : [int]InitCheckNum
        // Detail       : チェックの数の初期化
        // Prameter     : なし
        // Return       : m_Check
        // ****************************************************************************
        public int InitCheckNum()
        {
            // Only the count is reset; the caller's arrays keep their contents, and the next ticks
            // overwrite them from slot 0.
            m_Check = 0;
            return m_Check;
        }
        #endregion



    }
}
