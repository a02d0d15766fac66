/*
 * Lets the user edit the list of output data items for a data-merge model property, and writes the
 * list back only when it has changed. EditParameter loads one grid row per item from the property
 * info and fills the kind list. The add, move and delete buttons then edit only the grid. ParaSet
 * compares the grid with the stored characteristic, and only if they differ builds a new one and
 * stores it. Because every row must share one division, the division list is cut to the division
 * already in use and refilled when the grid becomes empty. SetModelPropertyInfo must be called
 * before EditParameter or ParaSet, since both read the stored property info without a null check.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McDotNetDataMergeModelPropertyOutputItemEditForm : HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetForm
    {
        /// <summary>
        /// Property info that EditParameter reads and ParaSet writes back into with
        /// SetOutputCellCharacteristic.
        /// </summary>
        private McDataMergePropertyInfo m_csPropertyInfo;

        /// <summary>
        /// Resource manager used to fetch the localized division texts, so that cells and division
        /// list entries can be compared and restored by text.
        /// </summary>
        System.ComponentModel.ComponentResourceManager m_csResources;

        public McDotNetDataMergeModelPropertyOutputItemEditForm()
        {
            InitializeComponent();

            m_csResources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetDataMergeModelPropertyOutputItemEditForm));
        }

        // 基本ウインドウスタイル
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // ORs the CS_NOCLOSE class style into the base window-class style and keeps every
                // other bit, so the dialog is dismissed through its Cancel and ParaSet buttons.
                cp.ClassStyle = cp.ClassStyle | WindowStyle.CS_NOCLOSE;
                return cp;
            }
        }

        public void SetModelPropertyInfo(McDataMergePropertyInfo csInfo)
        {
            m_csPropertyInfo = csInfo;
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        public virtual void EditParameter()
        {
            string strLabel = "";
            string strUnit = "";

            // Clearing first keeps repeated calls from appending duplicate rows.
            OutputItemDataGridView.Rows.Clear();

            HySDataCharacteristicInCell csChara = m_csPropertyInfo.GetOutputCellCharacteristic();
            // With no characteristic the grid stays empty and the division list keeps both
            // entries.
            if (csChara != null)
            {
                for (int i = 0; i < csChara.GetDataNumber(); i++)
                {
                    OutputItemDataGridView.Rows.Add();
                    // The number column holds the row index as text; the move and delete handlers
                    // parse it back to find the row, so it must always equal the row's index.
                    OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_NUM].Value = i.ToString();
                    // 区分選択
                    for (int j = 0; j < HySDataKindDefine.m_DataKindList.Length; j++)
                    {
                        // A match in the normal kind list marks the row with the first division
                        // and removes the other division from the list, so rows added later get
                        // the same division.
                        if (((HySKind)csChara.GetDataKind(i)).Equals((HySKind)HySDataKindDefine.m_DataKindList[j]))
                        {
                            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_DIVISION].Value = m_csResources.GetString("DivisionComboBox.Items");
                            DivisionComboBox.Items.Remove(m_csResources.GetString("DivisionComboBox.Items1"));
                            break;
                        }
                        // A match in the GIS kind list marks the row with the second division and
                        // removes the first one from the list.
                        if (((HySKind)csChara.GetDataKind(i)).Equals((HySKind)HySDataKindDefine.m_GISDataKindList[j]))
                        {
                            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_DIVISION].Value = m_csResources.GetString("DivisionComboBox.Items1");
                            DivisionComboBox.Items.Remove(m_csResources.GetString("DivisionComboBox.Items"));
                            break;
                        }
                    }
                    // Label and unit come back through the ref arguments.
                    csChara.GetDataKind(i, ref strLabel, ref strUnit);
                    OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_LABEL].Value = strLabel;
                    OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_UNIT].Value = strUnit;
                    // The hidden object column keeps the kind's string form; ParaSet compares
                    // against it and rebuilds a HySObjectKind from it.
                    OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_OBJ].Value = ((HySKind)csChara.GetDataKind(i)).ToString();
                }
            }

            // KindComboBox.SelectedIndex is later used as an index into m_DataKindList or
            // m_GISDataKindList, so this name list must be in the same order as those lists.
            KindComboBox.Items.Clear();
            for (int i = 0; i < HySDataKindDefine.m_DataKindNameList.Length; i++)
            {
                KindComboBox.Items.Add(HySDataKindDefine.m_DataKindNameList[i].ToString());
            }
        }

        // 列番号
        enum COL
        {
            /// <summary>
            /// These values follow the column order given to Columns.AddRange: Column5, Column2,
            /// Column6, Column7, Column1.
            /// </summary>
            COL_CHARA_NUM = 0,
            COL_CHARA_DIVISION,
            COL_CHARA_LABEL,
            COL_CHARA_UNIT,
            COL_CHARA_OBJ,
        }

        private void ItemUpButton_Click(object sender, EventArgs e)
        {
            if (OutputItemDataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            int iRowNum = int.Parse(OutputItemDataGridView.SelectedRows[0].Cells[(int)COL.COL_CHARA_NUM].Value.ToString());

            // Row 0 is already at the top.
            if (iRowNum <= 0)
            {
                return;
            }

            // The same row object is removed and inserted one place higher, so its cell values
            // move with it.
            System.Windows.Forms.DataGridViewRow csCopyRow = (System.Windows.Forms.DataGridViewRow)OutputItemDataGridView.Rows.SharedRow(iRowNum);

            OutputItemDataGridView.Rows.RemoveAt(iRowNum);
            OutputItemDataGridView.Rows.Insert(iRowNum - 1, csCopyRow);

            OutputItemDataGridView.Rows[iRowNum - 1].Selected = true;
            OutputItemDataGridView.FirstDisplayedScrollingRowIndex = iRowNum - 1;

            // Example: with 5 rows and row 3 selected, the row is inserted at 2, and rows 2 to 4
            // get new numbers; rows 0 and 1 are unchanged.
            for (int i = iRowNum - 1; i < OutputItemDataGridView.Rows.Count; i++)
            {
                OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_NUM].Value = i.ToString();
            }
        }

        private void ItemDownButton_Click(object sender, EventArgs e)
        {
            if (OutputItemDataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            int iRowNum = int.Parse(OutputItemDataGridView.SelectedRows[0].Cells[(int)COL.COL_CHARA_NUM].Value.ToString());

            // The last row cannot move down; with 4 rows, index 3 returns here.
            if (iRowNum >= (OutputItemDataGridView.Rows.Count - 1))
            {
                return;
            }

            System.Windows.Forms.DataGridViewRow csCopyRow = (System.Windows.Forms.DataGridViewRow)OutputItemDataGridView.Rows.SharedRow(iRowNum);

            OutputItemDataGridView.Rows.RemoveAt(iRowNum);
            OutputItemDataGridView.Rows.Insert(iRowNum + 1, csCopyRow);

            OutputItemDataGridView.Rows[iRowNum + 1].Selected = true;
            OutputItemDataGridView.FirstDisplayedScrollingRowIndex = iRowNum + 1;

            // Renumbering starts at the old index, which now holds the row that moved up.
            for (int i = iRowNum; i < OutputItemDataGridView.Rows.Count; i++)
            {
                OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_NUM].Value = i.ToString();
            }
        }

        private void ItemDeleteButton_Click(object sender, EventArgs e)
        {
            if (OutputItemDataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            int iRowNum = int.Parse(OutputItemDataGridView.SelectedRows[0].Cells[(int)COL.COL_CHARA_NUM].Value.ToString());

            // Rows after the removed one shift up by one, so from that index on they are
            // renumbered.
            OutputItemDataGridView.Rows.RemoveAt(iRowNum);
            for (int i = iRowNum; i < OutputItemDataGridView.Rows.Count; i++)
            {
                OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_NUM].Value = i.ToString();
            }

            // Once no rows remain, both divisions are offered again, so the next added row may
            // take either one.
            if (OutputItemDataGridView.Rows.Count <= 0)
            {
                DivisionComboBox.Items.Clear();
                DivisionComboBox.Items.AddRange(new object[]
                {
                m_csResources.GetString("DivisionComboBox.Items"),
                m_csResources.GetString("DivisionComboBox.Items1")
                });
            }
        }

        private void ItemAddButton_Click(object sender, EventArgs e)
        {
            // Nothing is added unless both a division and a kind are selected.
            if (DivisionComboBox.SelectedIndex < 0)
            {
                return;
            }

            if (KindComboBox.SelectedIndex < 0)
            {
                return;
            }

            OutputItemDataGridView.Rows.Add();
            // The new row is last, so its number is Rows.Count - 1.
            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_NUM].Value = (OutputItemDataGridView.Rows.Count - 1).ToString();
            if (DivisionComboBox.SelectedItem.ToString() == m_csResources.GetString("DivisionComboBox.Items"))
            {
                OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_DIVISION].Value = m_csResources.GetString("DivisionComboBox.Items");
            }
            else
            {
                OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_DIVISION].Value = m_csResources.GetString("DivisionComboBox.Items1");
            }
            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_LABEL].Value = LabelTextBox.Text;
            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_UNIT].Value = UnitTextBox.Text;
            if (DivisionComboBox.SelectedItem.ToString() == m_csResources.GetString("DivisionComboBox.Items"))
            {
                // The selected kind index is looked up in the kind list for the chosen division.
                OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_OBJ].Value = ((HySKind)HySDataKindDefine.m_DataKindList[KindComboBox.SelectedIndex]).ToString();
            }
            else
            {
                OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[(int)COL.COL_CHARA_OBJ].Value = ((HySKind)HySDataKindDefine.m_GISDataKindList[KindComboBox.SelectedIndex]).ToString();
            }

            OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Selected = true;
            OutputItemDataGridView.FirstDisplayedScrollingRowIndex = OutputItemDataGridView.Rows.Count - 1;

            // Removing the other division locks every later row to the division just used.
            if (DivisionComboBox.SelectedItem.ToString() == m_csResources.GetString("DivisionComboBox.Items"))
            {
                DivisionComboBox.Items.Remove(m_csResources.GetString("DivisionComboBox.Items1"));
            }
            else
            {
                DivisionComboBox.Items.Remove(m_csResources.GetString("DivisionComboBox.Items"));
            }

        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel and leaves the property info untouched.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ParaSet_Click(object sender, EventArgs e)
        {
            bool bChanged = false;
            string strLabel = "";
            string strUnit = "";

            // The grid counts as changed if its row count differs from the stored item count, or
            // if there is no stored characteristic and the grid has rows.
            HySDataCharacteristicInCell csChara = m_csPropertyInfo.GetOutputCellCharacteristic();
            if (csChara != null)
            {
                if (csChara.GetDataNumber() != OutputItemDataGridView.Rows.Count)
                {
                    bChanged = true;
                }
            }
            else
            {
                if (OutputItemDataGridView.Rows.Count > 0)
                {
                    bChanged = true;
                }
            }

            // With equal counts, rows are compared in order on label, unit and kind text; the
            // division column is not compared.
            if(!bChanged && (csChara != null))
            {
                for (int i = 0; i < csChara.GetDataNumber(); i++)
                {
                    csChara.GetDataKind(i, ref strLabel, ref strUnit);
                    if (OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_LABEL].Value.ToString() != strLabel)
                    {
                        bChanged = true;
                        break;
                    }
                    if (OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_UNIT].Value.ToString() != strUnit)
                    {
                        bChanged = true;
                        break;
                    }
                    if (OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_OBJ].Value.ToString() != ((HySKind)(csChara.GetDataKind(i))).ToString())
                    {
                        bChanged = true;
                        break;
                    }
                }
            }
            
            if (bChanged)
            {
                HySObjectKind csWork = null;
                // A new characteristic sized to the grid replaces the old one instead of editing
                // it in place.
                HySDataCharacteristicInCell csVarChara = new HySDataCharacteristicInCell(OutputItemDataGridView.Rows.Count);

                for (int i = 0; i < OutputItemDataGridView.Rows.Count; i++)
                {
                    strLabel = OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_LABEL].Value.ToString();
                    strUnit = OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_UNIT].Value.ToString();
                    csWork = new HySObjectKind(OutputItemDataGridView.Rows[i].Cells[(int)COL.COL_CHARA_OBJ].Value.ToString());
                    csVarChara.SetDataKind(i, strLabel, csWork, strUnit);
                }
                m_csPropertyInfo.SetOutputCellCharacteristic(csVarChara);
            }

            Close();

            // OK is returned only when the property info was replaced, so the caller can tell
            // whether anything was written.
            if (bChanged)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void Help_Button_Click(object sender, EventArgs e)
        {
            // Opens the help navigator at this dialog's message topic.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0021, null);
        }
    }
}
