using System.Collections;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    /// <summary>
    /// Menu editor control: the menu of the viewer (HySViewerMenuCtl) with items added, moved and
    /// deleted at any level.
    /// </summary>
    /// <remarks>
    /// A level is counted from 0 (the main menu). The items of level n under one parent are
    /// m_csMenuList[n] followed down the rows chosen at levels 0..n-1; every deeper list
    /// m_csMenuList[d] holds, along the same rows, one entry per item of that level (its own lists
    /// of the levels below). An edit therefore changes the same position in all of them.
    /// The index table maps a level (int) to the row chosen at that level (int).
    /// </remarks>
    public class HSMenuEditorCtl : HySViewerMenuCtl
    {
        /// <summary>
        /// Counts the menu levels of the file anew (the base class adds to the count it already
        /// holds, and the editor reads again with the same control).
        /// </summary>
        /// <param name="csMenuXmlFileName">menu XML file</param>
        public new void CheckMenu(HySString csMenuXmlFileName)
        {
            m_lMenuLevelCount = 0;
            base.CheckMenu(csMenuXmlFileName);
        }

        /// <summary>
        /// Items of a level under the rows the index table holds for the levels above.
        /// </summary>
        /// <param name="nSelectIndex">row chosen in the list shown (the table already holds the rows of the levels above)</param>
        /// <param name="nLevel">level (0 = main menu)</param>
        /// <param name="csIndexMngTbl">index table: level to chosen row</param>
        /// <returns>the items (the control's own list)</returns>
        public ArrayList GetMenuItemList(int nSelectIndex, int nLevel, Hashtable csIndexMngTbl)
        {
            return (ArrayList)GetLevelList(nLevel, nLevel, csIndexMngTbl);
        }

        /// <summary>Inserts a main menu item at nIndex.</summary>
        /// <param name="nIndex">position</param>
        /// <param name="csMenuItem">new item</param>
        public void AddMainMenu(int nIndex, HySViewerMenuItem csMenuItem)
        {
            InsertItem(0, nIndex, null, csMenuItem);
        }

        /// <summary>Inserts an item at nIndex of a sub level; -1 appends it.</summary>
        /// <param name="nLevel">level (1 = first sub level)</param>
        /// <param name="nIndex">position, or -1</param>
        /// <param name="csIndexMngTbl">index table: level to chosen row</param>
        /// <param name="csMenuItem">new item</param>
        public void AddSubMenu(int nLevel, int nIndex, Hashtable csIndexMngTbl, HySViewerMenuItem csMenuItem)
        {
            InsertItem(nLevel, nIndex, csIndexMngTbl, csMenuItem);
        }

        /// <summary>Deletes the main menu item at nIndex with everything below it.</summary>
        /// <param name="nIndex">position</param>
        public void DeleteMainMenu(int nIndex)
        {
            DeleteItem(0, nIndex, null);
        }

        /// <summary>Deletes the item at nIndex of a sub level with everything below it.</summary>
        /// <param name="nLevel">level (1 = first sub level)</param>
        /// <param name="nIndex">position</param>
        /// <param name="csIndexMngTbl">index table: level to chosen row</param>
        public void DeleteSubMenu(int nLevel, int nIndex, Hashtable csIndexMngTbl)
        {
            DeleteItem(nLevel, nIndex, csIndexMngTbl);
        }

        /// <summary>Swaps the main menu item at nIndex with the one above (bUp) or below.</summary>
        /// <param name="nIndex">position</param>
        /// <param name="bUp">true: up, false: down</param>
        public void MoveMainMenu(int nIndex, bool bUp)
        {
            MoveItem(0, nIndex, null, bUp);
        }

        /// <summary>Swaps the item at nIndex of a sub level with the one above (bUp) or below.</summary>
        /// <param name="nLevel">level (1 = first sub level)</param>
        /// <param name="nIndex">position</param>
        /// <param name="csIndexMngTbl">index table: level to chosen row</param>
        /// <param name="bUp">true: up, false: down</param>
        public void MoveSubMenu(int nLevel, int nIndex, Hashtable csIndexMngTbl, bool bUp)
        {
            MoveItem(nLevel, nIndex, csIndexMngTbl, bUp);
        }

        /// <summary>
        /// The list of m_csMenuList[nDepth] that runs parallel to the items of level nLevel under
        /// the chosen rows (nDepth == nLevel gives the items themselves).
        /// </summary>
        protected IList GetLevelList(int nDepth, int nLevel, Hashtable csIndexMngTbl)
        {
            IList csList = m_csMenuList[nDepth];
            for (int i = 0; i < nLevel; i++)
            {
                csList = (IList)csList[(int)csIndexMngTbl[i]];
            }
            return csList;
        }

        /// <summary>Inserts the item and, in every deeper list, its empty lists of the levels below.</summary>
        protected void InsertItem(int nLevel, int nIndex, Hashtable csIndexMngTbl, HySViewerMenuItem csMenuItem)
        {
            // The level value written to the file counts from 1.
            csMenuItem.SetMenuLevel(nLevel + 1);
            for (int nDepth = nLevel; nDepth < m_lMenuLevelCount; nDepth++)
            {
                IList csList = GetLevelList(nDepth, nLevel, csIndexMngTbl);
                object csEntry = csMenuItem;
                if (nDepth != nLevel)
                {
                    csEntry = new ArrayList();
                }
                if (nIndex < 0)
                {
                    csList.Add(csEntry);
                }
                else
                {
                    csList.Insert(nIndex, csEntry);
                }
            }
        }

        /// <summary>Removes the item and its entries of the levels below.</summary>
        protected void DeleteItem(int nLevel, int nIndex, Hashtable csIndexMngTbl)
        {
            for (int nDepth = nLevel; nDepth < m_lMenuLevelCount; nDepth++)
            {
                GetLevelList(nDepth, nLevel, csIndexMngTbl).RemoveAt(nIndex);
            }
        }

        /// <summary>Swaps the item and its entries of the levels below with its neighbour.</summary>
        protected void MoveItem(int nLevel, int nIndex, Hashtable csIndexMngTbl, bool bUp)
        {
            int nOther = bUp ? nIndex - 1 : nIndex + 1;
            for (int nDepth = nLevel; nDepth < m_lMenuLevelCount; nDepth++)
            {
                IList csList = GetLevelList(nDepth, nLevel, csIndexMngTbl);
                object csEntry = csList[nIndex];
                csList[nIndex] = csList[nOther];
                csList[nOther] = csEntry;
            }
        }
    }
}
