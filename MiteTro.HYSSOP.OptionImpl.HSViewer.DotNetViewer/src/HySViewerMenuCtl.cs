/*
 * Loads a nested menu definition from an XML file into in-memory lists, answers lookups on it, and
 * writes it back as XML. CheckMenu must run first: it opens the file through LoadMenuDefine and
 * counts the menu depth into m_lMenuLevelCount. GenerateMenu then walks the same XML and uses that
 * depth to size the nested lists in m_csMenuList, filling each HySViewerMenuItem through
 * SetMenuItem. The item getters and searches read m_csMenuList, while GetMenuText reads
 * m_csMenuTextTbl, which SetMenuItem fills with each item's display text keyed by its callback
 * number. SaveMenuDefine walks the lists level by level and writes each item with MakeMenuItemXml,
 * whose tags mirror the ones SetMenuItem reads.
 */
using System;
using System.Collections;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Menu Control Class.
    /// </summary>
    public class HySViewerMenuCtl : HySRoot
    {
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_MENULIST = "menulist";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_MAINMENU = "mainmenu";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_MENUITEM = "menuitem";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_SUBMENU = "submenu";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_TEXT = "text";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_LEVEL = "level";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_CALLBACK = "callback";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_SEPARATOR = "separator";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_BUSIPROCNO = "busiprocno";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_KIND = "kind";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_WINDOWSLIST = "windowslist";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_IMAGE = "image";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_SHORTCUT = "shortcut";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_CHECKON = "checkon";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_MASK = "mask";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_EVENT = "event";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_USEREDIT = "useredit";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_MENUDISP = "menudisp";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_VALUE = "value";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_FLG = "flg";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_NO = "no";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_NAME = "name";
        /// <summary>
        /// メニュー情報、XMLファイルタグ
        /// </summary>
        public static readonly string xml_DEFAULT = "Default";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN = "ptn";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN1 = "ptn1";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN2 = "ptn2";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN3 = "ptn3";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN4 = "ptn4";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN5 = "ptn5";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN6 = "ptn6";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN7 = "ptn7";
        /// <summary>
        /// Mask、XMLファイルタグ
        /// </summary>
        public static readonly string xml_PTN8 = "ptn8";

        /// <summary>
        /// メニュー情報（コールバック用関数番号）
        /// </summary>
        protected Hashtable m_csCallBackNoTbl;
        /// <summary>
        /// メニュー情報（メニュー表示用文字列）
        /// </summary>
        protected Hashtable m_csMenuTextTbl;
        /// <summary>
        /// XMLファイル読み込み用
        /// </summary>
        protected HySXmlReader m_csXmlReader;
        /// <summary>
        /// メニュー情報
        /// 
        /// [0]にメニュー項目、[1]にサブメニュー、[2]にサブサブメニュー
        /// 
        /// </summary>
        protected IList[] m_csMenuList;
        /// <summary>
        /// メニューの深さ（メニュー階層数）
        /// </summary>
        protected long m_lMenuLevelCount;
        /// <summary>
        /// メニュー情報
        /// </summary>
        protected static HySString MENU_INI_PATH = new HySString("\\conf\\" + HySEnvInf.GetCultureDirectory().ToString());

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HySViewerMenuCtl()
        {
            // Only the two lookup tables are created here. m_csXmlReader and m_csMenuList stay
            // null and m_lMenuLevelCount stays 0 until CheckMenu and GenerateMenu run, so
            // GetMainMenuCount returns 0 and GetMainMenuItem returns null on a fresh object.
            m_csCallBackNoTbl = new Hashtable();
            m_csMenuTextTbl = new Hashtable();
        }
        /// <summary>
        /// メニュー情報ファイルに保存されているメニュー設定情報を
        /// メモリ上に展開する。
        /// </summary>
        /// <param name="csMenuXmlFileName">メニュー設定情報ファイル</param>
        protected void LoadMenuDefine(HySString csMenuXmlFileName)
        {
            // Resolves the file to open: a null argument means the default menu file under the
            // home directory, and any other value is used as given.
            HySString csMenuXmlFileName1 = null;
            HySString csInifile = null;
            if (csMenuXmlFileName == null)
            {
                /******************************/
                /* ローディング対象のタグの設定 */
                /******************************/
                //メニュー情報ファイル
                csInifile = HySEnvInf.GetEnvInf(new HySString("MENU_INI_FILENAME"));
                // The default path joins the home directory, the static MENU_INI_PATH (conf folder
                // plus culture directory, computed once when the class is first used) and the
                // MENU_INI_FILENAME environment setting.
                csMenuXmlFileName1 = HySEnvInf.GetHomeDirectory() + MENU_INI_PATH + csInifile;
            }
            else
            {
                //IniDirついているので、サーバの現在フォルダ起点になる。
                csMenuXmlFileName1 = csMenuXmlFileName;
            }
            // The reader is replaced only when the file exists. Otherwise m_csXmlReader keeps
            // whatever it held before, which is null on a fresh object; CheckMenu and GenerateMenu
            // test for that null and stop.
            if (new HySFile(csMenuXmlFileName1).Exist())
            {
                m_csXmlReader = new HySXmlReader(csMenuXmlFileName1);
            }
        }
        /// <summary>
        /// 与えられたメニューファイル名のファイルにメニュー情報を格納する。
        /// </summary>
        /// <param name="csMenuXmlFileName">メニューXMLファイル名</param>
        public long SaveMenuDefine(HySString csMenuXmlFileName)
        {
            // Writes the in-memory menu back to XML. It returns 0 on success and also when the
            // target file does not exist; it returns -1 after logging any exception thrown while
            // building or saving.
            HySString csMenuXmlFileName1 = null;
            HySString csInifile = null;
            long Level = 1;
            // Index holds one position per menu level: Index[0] is the main item and Index[d-1] is
            // the item at level d. It is sized by m_lMenuLevelCount, so with a count of 0 it is
            // empty, but GetMainMenuCount then returns 0 and the loop never indexes it.
            long[] Index = new long[m_lMenuLevelCount];
            if (csMenuXmlFileName == null)
            {
                /******************************/
                /* ローディング対象のタグの設定 */
                /******************************/
                //メニュー情報ファイル
                csInifile = HySEnvInf.GetEnvInf(new HySString("MENU_INI_FILENAME"));
                csMenuXmlFileName1 = HySEnvInf.GetHomeDirectory() + MENU_INI_PATH + csInifile;
            }
            else
            {
                //IniDirついているので、サーバの現在フォルダ起点になる。
                csMenuXmlFileName1 = csMenuXmlFileName;
            }
            try
            {
                // Only an existing file is rewritten. For a missing path nothing is written, yet
                // the method still returns 0.
                if (new HySFile(csMenuXmlFileName1).Exist())
                {
                    HySXmlWriter csXmlWriter = new HySXmlWriter(csMenuXmlFileName1);
                    // The written shape is menulist > mainmenu > menuitem (property elements plus
                    // a submenu holding further menuitem elements). Because there is a single
                    // mainmenu element, a later CheckMenu and GenerateMenu give every main item
                    // lLevel 1.
                    HySXmlNode csNode = csXmlWriter.CreateRoot(xml_MENULIST);
                    HySXmlNode csNode1 = HySXmlNode.CreateElement(xml_MAINMENU, csXmlWriter);
                    HySXmlNode csNode2 = null;
                    HySXmlNode csNode3 = null;
                    HySViewerMenuItem csMenuItem = null;
                    csNode.AppendChild(csNode1);
                    for (long i = 0; i < GetMainMenuCount(); i++)
                    {
                        Index[0] = i;
                        csNode2 = HySXmlNode.CreateElement(xml_MENUITEM, csXmlWriter);
                        csNode1.AppendChild(csNode2);
                        csMenuItem = GetMainMenuItem(i);
                        MakeMenuItemXml(csMenuItem, csNode2, csXmlWriter);
                        // A submenu element is appended under every main item, even one without
                        // children. On reload CountMenuLevel counts even an empty submenu, so a
                        // saved file with at least one main item reports a depth of at least 2.
                        csNode3 = HySXmlNode.CreateElement(xml_SUBMENU, csXmlWriter);
                        csNode2.AppendChild(csNode3);
                        // Main items are level 1, so the recursion starts at level 2. Index[0]
                        // already holds the current main position that GetSubMenuCount and
                        // GetSubMenuItem need.
                        MakeSubMenuXml((Level + 1), Index, csNode3, csXmlWriter);
                    }
                    csXmlWriter.Save();
                }
                // Reached both after a successful save and when the file was absent.
                return 0;
            }
            catch (Exception e)
            {
                // The log line joins the path and the exception text. The -1 result is the only
                // failure signal returned to the caller.
                HySLog.LogOut(HySLog.TRIAL_RUN, (csMenuXmlFileName1 + "==>" + e.ToString()).ToString());
                return -1;
            }
        }
        /// <summary>
        /// メニュー項目をXMLで書き出す。
        /// </summary>
        /// <param name="csMenuItem">メニュー項目</param>
        /// <param name="csNode">親ノード</param>
        /// <param name="csXmlWriter">XMLライター</param>
        public void MakeMenuItemXml(HySViewerMenuItem csMenuItem, HySXmlNode csNode, HySXmlWriter csXmlWriter)
        {
            // Writes one child element per property in a fixed order, using the tag and attribute
            // names that SetMenuItem reads back. Boolean values are written through ToString as
            // "True" or "False", which Convert.ToBoolean accepts when the file is loaded again.
            HySXmlNode csNode1 = null;
            string sPtn = null;
            //メニューだし文字列
            csNode1 = HySXmlNode.CreateElement(xml_TEXT, csXmlWriter);
            csNode1.SetAttribute(xml_VALUE, csMenuItem.GetMenuText().ToString());
            csNode.AppendChild(csNode1);
            //メニューのレベル
            csNode1 = HySXmlNode.CreateElement(xml_LEVEL, csXmlWriter);
            csNode1.SetAttribute(xml_VALUE, csMenuItem.GetMenuLevel().ToString());
            csNode.AppendChild(csNode1);
            //CallBackフラグ/番号
            csNode1 = HySXmlNode.CreateElement(xml_CALLBACK, csXmlWriter);
            // The flag and the number are written as two attributes of one element, and
            // SetMenuItem reads both from the same element.
            csNode1.SetAttribute(xml_FLG, csMenuItem.HasCallBack().ToString());
            csNode1.SetAttribute(xml_NO, csMenuItem.GetCallBackNo().ToString());
            csNode.AppendChild(csNode1);
            //セパレータフラグ
            csNode1 = HySXmlNode.CreateElement(xml_SEPARATOR, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.IsSeparator().ToString());
            csNode.AppendChild(csNode1);
            //業務処理番号
            csNode1 = HySXmlNode.CreateElement(xml_BUSIPROCNO, csXmlWriter);
            csNode1.SetAttribute(xml_VALUE, csMenuItem.GetBusiProcNo().ToString());
            csNode.AppendChild(csNode1);
            //メニュー機能Kind
            csNode1 = HySXmlNode.CreateElement(xml_KIND, csXmlWriter);
            csNode1.SetAttribute(xml_VALUE, csMenuItem.GetKindString().ToString());
            csNode.AppendChild(csNode1);
            //メニューイメージリストに登録するためのフラグ設定
            csNode1 = HySXmlNode.CreateElement(xml_WINDOWSLIST, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.HasWindowList().ToString());
            csNode.AppendChild(csNode1);
            //イメージファイルがあるかどうか
            csNode1 = HySXmlNode.CreateElement(xml_IMAGE, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.HasImage().ToString());
            csNode1.SetAttribute(xml_NAME, csMenuItem.GetImageName().ToString());
            csNode.AppendChild(csNode1);
            //ショートカット
            csNode1 = HySXmlNode.CreateElement(xml_SHORTCUT, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.HasShortCut().ToString());
            csNode1.SetAttribute(xml_NO, csMenuItem.GetShortCut().ToString());
            csNode.AppendChild(csNode1);
            //チェックONボタン
            csNode1 = HySXmlNode.CreateElement(xml_CHECKON, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.CheckOnClick().ToString());
            // The attribute name is xml_DEFAULT ("Default", capital D); SetMenuItem reads it with
            // the same constant.
            csNode1.SetAttribute(xml_DEFAULT, csMenuItem.GetCheckOnClickDefault().ToString());
            csNode.AppendChild(csNode1);
            //イベント通知
            csNode1 = HySXmlNode.CreateElement(xml_EVENT, csXmlWriter);
            // Attribute names are built as "ptn" plus a 1-based number, so event slot 0 is written
            // as ptn1 and slot 1 as ptn2, up to EVENT_NUM.
            for (int i = 0; i < HySDotNetViewerDefine.EVENT_NUM; i++)
            {
                sPtn = xml_PTN + (i + 1);
                // SetMenuItem turns a slot back into an event only when the stored text equals an
                // EventKind member name. Any other text loads as NOEVENT, so a round trip keeps
                // the event only if GetEventName returns that name.
                csNode1.SetAttribute(sPtn, HySDotNetViewerDefine.GetEventName(csMenuItem.GetEventNo(i)));
            }
            csNode.AppendChild(csNode1);
            //マスク設定
            csNode1 = HySXmlNode.CreateElement(xml_MASK, csXmlWriter);
            for (int i = 0; i < HySDotNetViewerDefine.EVENT_NUM; i++)
            {
                sPtn = xml_PTN + (i + 1);
                // Mask slots use the same ptn1.. naming as the event slots, but on a separate mask
                // element, so the two sets do not clash.
                csNode1.SetAttribute(sPtn, csMenuItem.GetPatern(i).ToString());
            }
            csNode.AppendChild(csNode1);
            //利用者編集
            csNode1 = HySXmlNode.CreateElement(xml_USEREDIT, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.CanUserEdit().ToString());
            csNode.AppendChild(csNode1);
            //メニュー設定表示
            csNode1 = HySXmlNode.CreateElement(xml_MENUDISP, csXmlWriter);
            csNode1.SetAttribute(xml_FLG, csMenuItem.GetMenuDisp().ToString());
            csNode.AppendChild(csNode1);
        }
        /// <summary>
        /// サブメニュー情報をXMLで書き出す。
        /// </summary>
        /// <param name="lLevel">再帰する際のポインタ</param>
        /// <param name="lIndex">何本目読んでいるかを保持する配列</param>
        /// <param name="csNode">親のノード</param>
        /// <param name="csXmlWriter">XMLを出力する為のもの</param>
        public long MakeSubMenuXml(long lLevel, long[] lIndex, HySXmlNode csNode, HySXmlWriter csXmlWriter)
        {
            // -1 means no children were found at lLevel. The caller uses this result to decide
            // whether to keep the empty submenu node it created.
            long lResult = -1;
            HySXmlNode csNode1 = null;
            HySXmlNode csNode3 = null;
            HySViewerMenuItem csMenuItem = null;
            // Levels deeper than the measured depth have no entry in m_csMenuList. The call
            // returns -1 at once, which ends the recursion one step past the deepest level.
            if (lLevel <= m_lMenuLevelCount)
            {
                // The result becomes 0 only when at least one child exists, and that is what makes
                // the parent attach the submenu element.
                if (GetSubMenuCount(lLevel, lIndex) > 0)
                {
                    lResult = 0;
                }
                // GetSubMenuCount follows the path in lIndex[0..lLevel-2] and never reads
                // lIndex[lLevel-1], so writing that slot inside the loop does not change the
                // count.
                for (long i = 0; i < GetSubMenuCount(lLevel, lIndex); i++)
                {
                    // lIndex is shared by every recursion depth, and each depth writes only its
                    // own slot. Deeper calls overwrite later slots only, so after they return, the
                    // slots this level relies on are still correct.
                    lIndex[(lLevel - 1)] = i;
                    csNode1 = HySXmlNode.CreateElement(xml_MENUITEM, csXmlWriter);
                    csNode.AppendChild(csNode1);
                    csMenuItem = GetSubMenuItem(lLevel, lIndex);
                    MakeMenuItemXml(csMenuItem, csNode1, csXmlWriter);
                    csNode3 = HySXmlNode.CreateElement(xml_SUBMENU, csXmlWriter);
                    //再帰で子供がいたら追加する。
                    if (MakeSubMenuXml((lLevel + 1), lIndex, csNode3, csXmlWriter) == 0)
                    {
                        // Example with depth 3: items at level 3 recurse to level 4, which exceeds
                        // the count and returns -1. Their submenu node is therefore dropped, so
                        // leaf items below the top level get no empty submenu element.
                        csNode1.AppendChild(csNode3);
                    }
                    // A new submenu node is created on every iteration, so each item gets its own
                    // node.
                    csNode3 = null;
                }
            }
            return lResult;
        }

        /// <summary>
        /// メニューの一番深さを返す
        /// </summary>
        /// <returns>メニュー深さ</returns>
        public long GetMenuLevelCount()
        {
            // The value is the depth counted by CheckMenu. It also sets the length of m_csMenuList
            // and of the Index array used when saving.
            return m_lMenuLevelCount;
        }
        ///**
        //* メニューの深さを計算する。
        //* 
        //* @param lLevel メニューの深さ
        //* @param csNode メニューのルートノード
        //*/
        protected void CountMenuLevel(long lLevel, HySXmlNode csNode)
        {
            // Recursively raises m_lMenuLevelCount to cover each submenu nested under csNode,
            // where csNode sits at level lLevel. Comment nodes are skipped at both the submenu and
            // the menuitem step.
            HySXmlNode csNode1;
            /* サブメニューだけのノードを抽出する */
            HySXmlNodeList csTmpNodeList = csNode.GetChildNodeListByTagName(xml_SUBMENU);
            /* ノードリストを個数分、繰り返す */
            long lMax = csTmpNodeList.GetCount();
            for (long i = 0; i < lMax; i++)
            {
                /* ノードを取り出す */
                HySXmlNode csMenuNode = csTmpNodeList.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode.IsComment()) != true)
                {
                    /* 深さと保持していた深さを調べ、大きい方を自分の保持している深さとして覚える */
                    if ((lLevel + 1) > m_lMenuLevelCount)
                    {
                        // Adding 1 equals setting the count to lLevel+1. The count is never below
                        // lLevel on entry, because callers raise it before descending, so the test
                        // passes only when the count equals lLevel. Example: A > B > C gives
                        // counts 2 and then 3.
                        m_lMenuLevelCount = m_lMenuLevelCount + 1;
                    }
                    /* 要素が子要素を持っているかを調べるため、リストで取り出す */
                    HySXmlNodeList csMenuNodeList = csMenuNode.GetChildNodeList();
                    /* ノードを個数分、繰り返す */
                    long lMaxMenu = csMenuNodeList.GetCount();
                    // Every non-comment child of the submenu is treated as an item at lLevel+1.
                    // The depth is raised before this loop, so even an empty submenu element adds
                    // a level.
                    for (long j = 0; j < lMaxMenu; j++)
                    {
                        csNode1 = csMenuNodeList.GetNode(j);
                        /* コメントかどうかを調べる */
                        if ((csNode1.IsComment()) != true)
                        {
                            /* 次の階層を解析する */
                            CountMenuLevel((lLevel + 1), csNode1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// いくつメニューの深さがあるかを調べる
        /// </summary>
        /// <param name="csMenuXmlFileName">メニュー設定情報ファイル</param>
        public void CheckMenu(HySString csMenuXmlFileName)
        {
            // Opens the file and counts the depth; GenerateMenu needs this count. The count is
            // added to, not reset: it starts from whatever m_lMenuLevelCount already holds.
            HySXmlNode csNode;
            HySXmlNode csNode1;
            HySXmlNode csNode2;
            HySXmlNodeList csMenuItemNodeList;
            HySXmlNodeList csMenuItemNodeList2;
            long lMaxItem;
            long lMaxItem2;
            long lLevel = 0;
            /* XMLファイルロード */
            LoadMenuDefine(csMenuXmlFileName);
            // With no readable file nothing is counted, and GenerateMenu will later stop at the
            // same null check.
            if (m_csXmlReader == null)
            {
                return;
            }
            /* ルートノードインスタンスを取得 */
            csNode = m_csXmlReader.GetRootNode();
            /* コメントかどうかを調べる */
            if ((csNode.IsComment()) == true)
            {
                return;
            }
            /* 要素が子要素を持っているかを調べるため、リストで取り出す */
            csMenuItemNodeList = csNode.GetChildNodeList();
            /* ノードを個数分、繰り返す */
            lMaxItem = csMenuItemNodeList.GetCount();
            for (long i = 0; i < lMaxItem; i++)
            {
                csNode1 = csMenuItemNodeList.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csNode1.IsComment()) != true)
                {
                    // Each non-comment root child raises both lLevel and the depth by one. With
                    // the single mainmenu element that SaveMenuDefine writes, lLevel becomes 1 and
                    // the depth becomes 1 on a fresh object, before any submenus are counted.
                    lLevel = lLevel + 1;
                    m_lMenuLevelCount = m_lMenuLevelCount + 1;
                    /* 要素が子要素を持っているかを調べるため、リストで取り出す */
                    csMenuItemNodeList2 = csNode1.GetChildNodeList();
                    /* ノードを個数分、繰り返す */
                    lMaxItem2 = csMenuItemNodeList2.GetCount();
                    for (long j = 0; j < lMaxItem2; j++)
                    {
                        // Each grandchild of the root, such as a main menuitem, is measured for
                        // nested submenus starting from the current lLevel.
                        csNode2 = csMenuItemNodeList2.GetNode(j);
                        /* コメントかどうかを調べる */
                        if ((csNode2.IsComment()) != true)
                        {
                            /* サブメニューの階層数を調査する */
                            CountMenuLevel(lLevel, csNode2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// サブメニューの動的配列を構成する。
        /// </summary>
        /// <param name="lLevel">何階層目を読んでいるかを保持するポインタ</param>
        /// <param name="csList">配列リスト</param>
        /// <param name="csNode">親のノード（この関数で、メニューの子を探す）</param>
        protected void GenarateSubMenu(long lLevel, IList[] csList, HySXmlNode csNode)
        {
            // Fills csList with the items nested under csNode. csList[0] receives the items at
            // level lLevel+1, and csList[k] for k ≥ 1 receives, at the same index as each item,
            // the list that will hold its descendants k levels further down.
            HySXmlNodeList csTmpNodeList;
            /* サブメニューだけのノードを抽出する */
            csTmpNodeList = csNode.GetChildNodeListByTagName(xml_SUBMENU);
            /* ノードリストを個数分、繰り返す */
            long lMax;
            lMax = csTmpNodeList.GetCount();
            for (long i = 0; i < lMax; i++)
            {
                HySXmlNode csMenuNode = csTmpNodeList.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode.IsComment()) != true)
                {
                    long lMax2;
                    // lLevel1 is the level of the items found under this node's submenu elements.
                    long lLevel1 = lLevel + 1;
                    /* 要素が子要素を持っているかを調べるため、リストで取り出す */
                    HySXmlNodeList csMenuNodeList = csMenuNode.GetChildNodeList();
                    /* ノードを個数分、繰り返す */
                    lMax2 = csMenuNodeList.GetCount();
                    for (long j = 0; j < lMax2; j++)
                    {
                        HySXmlNode csNode1;
                        HySViewerMenuItem csMenuItem;
                        csNode1 = csMenuNodeList.GetNode(j);
                        /* コメントかどうかを調べる */
                        if ((csNode1.IsComment()) != true)
                        {
                            // lLen counts the deeper levels that still need a list. Example with
                            // depth 3: items at level 2 get one list (for level 3), and items at
                            // level 3 get none.
                            long lLen = m_lMenuLevelCount - lLevel1;
                            IList[] csNewList = new IList[lLen];
                            for (long k = 0; k < lLen; k++)
                            {
                                csNewList[k] = new ArrayList();
                            }
                            csMenuItem = new HySViewerMenuItem();
                            SetMenuItem(csMenuItem, csNode1);
                            // The item and its child lists are added together, so the item at
                            // position s in csList[0] has its descendant lists at position s in
                            // csList[1], csList[2] and so on. GetSubMenuItem depends on this
                            // alignment.
                            csList[0].Add(csMenuItem);
                            for (long k = 0; k < lLen; k++)
                            {
                                csList[k + 1].Add(csNewList[k]);
                            }
                            // The recursion fills the new lists. They are sized from
                            // m_lMenuLevelCount, so they are deep enough only when CheckMenu
                            // measured this same document.
                            GenarateSubMenu(lLevel1, csNewList, csNode1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// サブメニューリストを作成する。
        /// </summary>
        public void GenerateMenu()
        {
            // Builds m_csMenuList from the loaded XML. It needs m_csXmlReader and
            // m_lMenuLevelCount, both set by CheckMenu, so CheckMenu must run first.
            HySXmlNode csRootNode;
            HySXmlNode csMenuNode1;
            HySXmlNode csMenuNode2;
            HySXmlNodeList csMenuItemNodeList;
            HySXmlNodeList csMenuItemNodeList2;
            long lMax;
            long lMax2;
            IList[] csCList = null;
            HySViewerMenuItem csMenuItem = null;
            long lLevel = 0;
            // Without a reader, m_csMenuList keeps its earlier value (null on a fresh object).
            if (m_csXmlReader == null)
            {
                return;
            }
            /* ルートノードインスタンスを取得 */
            csRootNode = m_csXmlReader.GetRootNode();
            /* コメントかどうかを調べる */
            if ((csRootNode.IsComment()) == true)
            {
                return;
            }
            /* メニュー項目のリストを作る。 */
            m_csMenuList = new IList[m_lMenuLevelCount];
            // m_csMenuList[0] holds the main items. m_csMenuList[d][m] holds, for main item m, a
            // list nested d-1 deep whose leaves are the items at level d+1. Example with depth 3:
            // m_csMenuList[1][m] lists the level-2 items under m, and m_csMenuList[2][m] holds one
            // list of level-3 items per level-2 item.
            for (long i = 0; i < m_lMenuLevelCount; i++)
            {
                m_csMenuList[i] = new ArrayList();
            }
            /* 要素が子要素を持っているかを調べるため、リストで取り出す */
            csMenuItemNodeList = csRootNode.GetChildNodeList();
            /* ノードを個数分、繰り返す */
            lMax = csMenuItemNodeList.GetCount();
            for (long i = 0; i < lMax; i++)
            {
                long lLen;
                csMenuNode1 = csMenuItemNodeList.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode1.IsComment()) != true)
                {
                    // This counts root children the same way CheckMenu does, so lLen below matches
                    // the depth that CheckMenu measured.
                    lLevel = lLevel + 1;
                    /* 要素が子要素を持っているかを調べるため、リストで取り出す */
                    csMenuItemNodeList2 = csMenuNode1.GetChildNodeList();
                    /* ノードを個数分、繰り返す */
                    lMax2 = csMenuItemNodeList2.GetCount();
                    for (long j = 0; j < lMax2; j++)
                    {
                        csMenuNode2 = csMenuItemNodeList2.GetNode(j);
                        /* コメントかどうかを調べる */
                        if ((csMenuNode2.IsComment()) != true)
                        {
                            // Example: depth 3 and lLevel 1 give two lists, one for the level-2
                            // items and one for the lists of level-3 items.
                            lLen = m_lMenuLevelCount - lLevel;
                            csCList = new IList[lLen];
                            for (long k = 0; k < lLen; k++)
                            {
                                csCList[k] = new ArrayList();
                            }
                            /* サブメニューの項目を読み込む */
                            csMenuItem = new HySViewerMenuItem();
                            SetMenuItem(csMenuItem, csMenuNode2);
                            // The main item's position in m_csMenuList[0] is the index that the
                            // getters later use as lIndex[0].
                            m_csMenuList[0].Add(csMenuItem);
                            for (long k = 0; k < lLen; k++)
                            {
                                // Appending at the same moment keeps position m of every
                                // m_csMenuList[k+1] aligned with main item m.
                                m_csMenuList[k + 1].Add(csCList[k]);
                            }
                            /* サブメニューの配列を作る */
                            GenarateSubMenu(lLevel, csCList, csMenuNode2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// メニュー項目を登録する。
        /// </summary>
        /// <param name="csMenuItem">メニュー項目</param>
        /// <param name="csXmlNode">ノード</param>
        protected void SetMenuItem(HySViewerMenuItem csMenuItem, HySXmlNode csXmlNode)
        {
            // Each property tag is looked up among the node's direct children, and every
            // non-comment match is applied in order, so the last one wins. A missing tag leaves
            // that property at the item's default.
            HySXmlNode csMenuNode1, csMenuNode2, csMenuNode3, csMenuNode4, csMenuNode5, csMenuNode6;
            HySXmlNode csMenuNode7, csMenuNode8, csMenuNode9, csMenuNode10, csMenuNode11, csMenuNode12, csMenuNode13, csMenuNode14;
            HySXmlNodeList csNodeList1, csNodeList2, csNodeList3, csNodeList4, csNodeList5, csNodeList6, csNodeList7;
            HySXmlNodeList csNodeList8, csNodeList9, csNodeList10, csNodeList11, csNodeList12, csNodeList13, csNodeList14;
            string sTmpText2 = null;
            // -1 is the key under which the text is stored when the node has no callback element.
            long lTmpCallBackNo = -1;
            /* メニューだし文字列 */
            csNodeList1 = csXmlNode.GetChildNodeListByTagName(xml_TEXT);
            for (int i = 0; i < csNodeList1.GetCount(); i++)
            {
                csMenuNode1 = csNodeList1.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode1.IsComment()) != true)
                {
                    // The same attribute value is kept in sTmpText2 for the text table filled at
                    // the end of this method.
                    csMenuItem.SetMenuText(new HySString(csMenuNode1.GetAttribute(xml_VALUE)));
                    sTmpText2 = csMenuNode1.GetAttribute(xml_VALUE);
                }
            }
            /* メニューのレベル */
            csNodeList2 = csXmlNode.GetChildNodeListByTagName(xml_LEVEL);
            for (int i = 0; i < csNodeList2.GetCount(); i++)
            {
                csMenuNode2 = csNodeList2.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode2.IsComment()) != true)
                {
                    // Convert.ToInt32 throws FormatException on text that is not a number. Nothing
                    // here or in GenerateMenu catches it, so a bad level value stops the whole
                    // load.
                    csMenuItem.SetMenuLevel(Convert.ToInt32(csMenuNode2.GetAttribute(xml_VALUE)));
                }
            }
            /* CallBackフラグ/番号 */
            csNodeList3 = csXmlNode.GetChildNodeListByTagName(xml_CALLBACK);
            for (int i = 0; i < csNodeList3.GetCount(); i++)
            {
                csMenuNode3 = csNodeList3.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode3.IsComment()) != true)
                {
                    // The callback number is stored on the item and also kept in lTmpCallBackNo,
                    // which becomes the key for the text table.
                    csMenuItem.SetCallBackFlg(Convert.ToBoolean(csMenuNode3.GetAttribute(xml_FLG)));
                    csMenuItem.SetCallBackNo(Convert.ToInt32(csMenuNode3.GetAttribute(xml_NO)));
                    lTmpCallBackNo = Convert.ToInt32(csMenuNode3.GetAttribute(xml_NO));
                }
            }
            /* セパレータフラグ */
            csNodeList4 = csXmlNode.GetChildNodeListByTagName(xml_SEPARATOR);
            for (int i = 0; i < csNodeList4.GetCount(); i++)
            {
                csMenuNode4 = csNodeList4.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode4.IsComment()) != true)
                {
                    csMenuItem.SetSeparator(Convert.ToBoolean(csMenuNode4.GetAttribute(xml_FLG)));
                }
            }
            /* 業務処理番号 */
            csNodeList5 = csXmlNode.GetChildNodeListByTagName(xml_BUSIPROCNO);
            for (int i = 0; i < csNodeList5.GetCount(); i++)
            {
                csMenuNode5 = csNodeList5.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode5.IsComment()) != true)
                {
                    csMenuItem.SetBusiProcNo(Convert.ToInt32(csMenuNode5.GetAttribute(xml_VALUE)));
                }
            }
            /* メニュー機能Kind */
            csNodeList6 = csXmlNode.GetChildNodeListByTagName(xml_KIND);
            for (int i = 0; i < csNodeList6.GetCount(); i++)
            {
                csMenuNode6 = csNodeList6.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode6.IsComment()) != true)
                {
                    csMenuItem.SetKindString(new HySString(csMenuNode6.GetAttribute(xml_VALUE)));
                }
            }
            /* メニューイメージリストに登録するためのフラグ設定 */
            csNodeList7 = csXmlNode.GetChildNodeListByTagName(xml_WINDOWSLIST);
            for (int i = 0; i < csNodeList7.GetCount(); i++)
            {
                csMenuNode7 = csNodeList7.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode7.IsComment()) != true)
                {
                    csMenuItem.SetWindowlistFlg(Convert.ToBoolean(csMenuNode7.GetAttribute(xml_FLG)));
                }
            }
            /* イメージファイルがあるかどうか */
            csNodeList8 = csXmlNode.GetChildNodeListByTagName(xml_IMAGE);
            for (int i = 0; i < csNodeList8.GetCount(); i++)
            {
                csMenuNode8 = csNodeList8.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode8.IsComment()) != true)
                {
                    csMenuItem.SetImageFlg(Convert.ToBoolean(csMenuNode8.GetAttribute(xml_FLG)));
                    csMenuItem.SetImageName(new HySString(csMenuNode8.GetAttribute(xml_NAME)));
                }
            }
            /* ショートカット */
            csNodeList9 = csXmlNode.GetChildNodeListByTagName(xml_SHORTCUT);
            for (int i = 0; i < csNodeList9.GetCount(); i++)
            {
                string sShortCut = null;
                csMenuNode9 = csNodeList9.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode9.IsComment()) != true)
                {
                    csMenuItem.SetShortCutFlg(Convert.ToBoolean(csMenuNode9.GetAttribute(xml_FLG)));
                    sShortCut = csMenuNode9.GetAttribute(xml_NO);
                    // An empty attribute is skipped because Convert.ToInt32 throws FormatException
                    // on an empty string; the item keeps its existing shortcut value.
                    if (sShortCut != String.Empty)
                    {
                        csMenuItem.SetShortCut(Convert.ToInt32(sShortCut));
                    }
                }
            }
            /* チェックONボタン */
            csNodeList10 = csXmlNode.GetChildNodeListByTagName(xml_CHECKON);
            for (int i = 0; i < csNodeList10.GetCount(); i++)
            {
                csMenuNode10 = csNodeList10.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode10.IsComment()) != true)
                {
                    csMenuItem.SetCheckOnClickFlg(Convert.ToBoolean(csMenuNode10.GetAttribute(xml_FLG)));
                    csMenuItem.SetCheckOnClickDefault(Convert.ToBoolean(csMenuNode10.GetAttribute(xml_DEFAULT)));
                }
            }
            /* イベント通知 */
            csNodeList11 = csXmlNode.GetChildNodeListByTagName(xml_EVENT);
            for (int i = 0; i < csNodeList11.GetCount(); i++)
            {
                string sPtn = null;
                csMenuNode11 = csNodeList11.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode11.IsComment()) != true)
                {
                    // Every slot is first reset to NOEVENT and then compared with each known name,
                    // so an unknown or missing name leaves NOEVENT. Example: ptn2="CAL_START" puts
                    // CAL_START in slot 1.
                    for (long j = 0; j < HySDotNetViewerDefine.EVENT_NUM; j++)
                    {
                        csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.NOEVENT);
                        sPtn = xml_PTN + (j + 1);
                        // For an enum constant, nameof and ToString both give the member name, so
                        // both comparison styles in this chain test against the same text.
                        if (nameof(HySDotNetViewerDefine.EventKind.SYSTEMSTART).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // システム立ち上げ時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.SYSTEMSTART);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.INITIALIZE).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 計算初期化時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.INITIALIZE);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.CAL_START).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 計算開始時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.CAL_START);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.CAL_PAUSE).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 計算一時停止時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.CAL_PAUSE);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.CAL_END).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 計算終了時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.CAL_END);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.CAL_STOP).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 計算停止時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.CAL_STOP);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.CAL_MULTI).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // マルチ計算時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.CAL_MULTI);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.IN_PROCESS).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 処理実行時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.IN_PROCESS);
                        }
                        else if (nameof(HySDotNetViewerDefine.EventKind.END_PROCESS).Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 個別処理終了時
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.END_PROCESS);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_RUN.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール実行
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_RUN);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_EXIT.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール終了
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_EXIT);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_RSD_RUN.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール実行(RSD)
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_RSD_RUN);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_RSD_EXIT.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール終了(RSD)
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_RSD_EXIT);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_RW_RUN.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール実行(RW)
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_RW_RUN);
                        }
                        else if (HySDotNetViewerDefine.EventKind.EXTDBTOOL_RW_EXIT.ToString().Equals(
                            csMenuNode11.GetAttribute(sPtn).ToString()))
                        {
                            // 外部DBツール終了(RW)
                            csMenuItem.SetEventNo(j, HySDotNetViewerDefine.EventKind.EXTDBTOOL_RW_EXIT);

                        }
                    }
                }
            }
            /* マスク設定 */
            csNodeList12 = csXmlNode.GetChildNodeListByTagName(xml_MASK);
            for (int i = 0; i < csNodeList12.GetCount(); i++)
            {
                csMenuNode12 = csNodeList12.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode12.IsComment()) != true)
                {
                    // An empty attribute sets the slot to true. Any other value goes through
                    // Convert.ToBoolean, which accepts "True" or "false" in any letter case and
                    // throws FormatException on other text.
                    for (long j = 0; j < HySDotNetViewerDefine.EVENT_NUM; j++)
                    {
                        string sPtn = xml_PTN + (j + 1);
                        if (csMenuNode12.GetAttribute(sPtn) == String.Empty)
                        {
                            //下位互換用の対応
                            csMenuItem.SetPatern(j, true);
                        }
                        else
                        {
                            csMenuItem.SetPatern(j, Convert.ToBoolean(csMenuNode12.GetAttribute(sPtn)));
                        }
                    }
                }
            }
            /* 利用者編集 */
            csNodeList13 = csXmlNode.GetChildNodeListByTagName(xml_USEREDIT);
            for (int i = 0; i < csNodeList13.GetCount(); i++)
            {
                csMenuNode13 = csNodeList13.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode13.IsComment()) != true)
                {
                    csMenuItem.SetUserEdit(Convert.ToBoolean(csMenuNode13.GetAttribute(xml_FLG)));
                }
            }
            /* メニュー設定表示 */
            csNodeList14 = csXmlNode.GetChildNodeListByTagName(xml_MENUDISP);
            for (int i = 0; i < csNodeList14.GetCount(); i++)
            {
                csMenuNode14 = csNodeList14.GetNode(i);
                /* コメントかどうかを調べる */
                if ((csMenuNode14.IsComment()) != true)
                {
                    csMenuItem.SetMenuDisp(Convert.ToBoolean(csMenuNode14.GetAttribute(xml_FLG)));
                }
            }
            // The table key is a boxed long, so lookups must use a long key, as GetMenuText does.
            // When two items share a callback number, the later one's text replaces the earlier;
            // items without a callback element all share key -1.
            m_csMenuTextTbl[lTmpCallBackNo] = sTmpText2;

        }
        /// <summary>
        /// メインメニュー取得メソッド
        /// </summary>
        /// <param name="lIndex">メインメニューの位置</param>
        /// <returns>メインメニュー</returns>
        public HySViewerMenuItem GetMainMenuItem(long lIndex)
        {
            // Returns null only when no depth has been counted. Otherwise it relies on
            // GenerateMenu having built m_csMenuList.
            HySViewerMenuItem csMenuItem = null;
            if (m_lMenuLevelCount > 0)
            {
                // ArrayList throws ArgumentOutOfRangeException for an index outside
                // 0..GetMainMenuCount()-1.
                csMenuItem = (HySViewerMenuItem)m_csMenuList[0][(int)lIndex];
            }
            return csMenuItem;
        }
        /// <summary>
        /// メインメニューの数を取得する
        /// </summary>
        /// <returns>メインメニューの数</returns>
        public long GetMainMenuCount()
        {
            // The count is 0 until CheckMenu has counted at least one level, and after that it is
            // the size of m_csMenuList[0].
            long lCount = 0;
            if (m_lMenuLevelCount > 0)
            {
                lCount = m_csMenuList[0].Count;
            }
            return lCount;
        }
        /// <summary>
        /// 下位メニューを取得する。
        /// </summary>
        /// <param name="lLevel">何階層目（０はじまり）</param>
        /// <param name="lIndex">lLevel階層以上の要素数の配列</param>
        /// <returns>lLevel階層の下位メニュー項目</returns>
        public HySViewerMenuItem GetSubMenuItem(long lLevel, long[] lIndex)
        {
            // Follows the layout built by GenerateMenu; lLevel must be 2..depth. Example: lLevel 3
            // and lIndex [m,s,t] take m_csMenuList[2][m], then its entry s, then that list's entry
            // t.
            IList[] csObj = new IList[(lLevel - 1)];
            // The list for level lLevel sits in m_csMenuList[lLevel-1], indexed first by the main
            // item position lIndex[0].
            csObj[0] = (IList)m_csMenuList[(lLevel - 1)][(int)lIndex[(0)]];
            for (long i = 1; i < (lLevel - 1); i++)
            {
                csObj[i] = (IList)csObj[(i - 1)][(int)lIndex[i]];
            }
            // The final index lIndex[lLevel-1] picks the item itself from the innermost list.
            HySViewerMenuItem csMenuItem = (HySViewerMenuItem)csObj[(lLevel - 2)][(int)lIndex[(lLevel - 1)]];
            return csMenuItem;
        }

        /// <summary>
        /// 下位メニューの数を返す
        /// </summary>
        /// <param name="lLevel">何階層目</param>
        /// <param name="lIndex">lLevel階層以上の要素数の配列</param>
        /// <returns>下位メニュー数</returns>
        public long GetSubMenuCount(long lLevel, long[] lIndex)
        {
            // Walks the same path as GetSubMenuItem but stops at the innermost list and returns
            // its size. Example: lLevel 2 and lIndex [m] give the number of level-2 items under
            // main item m. lLevel 1 allocates an empty array, and indexing it throws.
            IList[] csObj = new IList[(lLevel - 1)];
            csObj[0] = (IList)m_csMenuList[(lLevel - 1)][(int)lIndex[(0)]];
            for (long i = 1; i < (lLevel - 1); i++)
            {
                csObj[i] = (IList)csObj[(i - 1)][(int)lIndex[i]];
            }
            // lIndex[lLevel-1] is not read, so callers may leave that slot at any value.
            return csObj[(lLevel - 2)].Count;
        }
        /// <summary>
        /// コールバック関数番号の値を返す
        /// </summary>
        /// <param name="csMenuText">メニュー表示文字列</param>
        /// <returns>コールバック関数番号</returns>
        public long GetCallBackNo(HySString csMenuText)
        {
            // A missing key makes the Hashtable return null, and unboxing null to long throws
            // NullReferenceException. A stored value that is not a boxed long throws
            // InvalidCastException.
            long lResult = (long)m_csCallBackNoTbl[csMenuText.ToString()];
            return lResult;
        }
        /// <summary>
        /// メニュー機能Kind文字列を返す。
        /// </summary>
        /// <param name="csMenuText">メニュー表示文字列</param>
        /// <param name="lCallBackNo"></param>
        /// <returns>メニュー機能Kind文字列</returns>
        public HySString GetKindString(HySString csMenuText, long lCallBackNo)
        {
            /* ループ対象のノードと情報保持に用いるインスタンスの設定 */
            HySString sTmpKindString = new HySString("");
            // Searches level by level through m_csMenuList and stops at the first non-empty kind
            // string. An item that matches but has an empty kind string therefore counts as not
            // found, and the search goes on.
            for (int i = 0; i < m_lMenuLevelCount; i++)
            {
                sTmpKindString = GetKindString(m_csMenuList[i], csMenuText, lCallBackNo);
                // The empty string is the only "not found" signal in this search.
                if (sTmpKindString.ToString() != "")
                {
                    break;
                }
            }
            return sTmpKindString;
        }
        /**
        * メニュー情報を検索し、KindStringを探し出す
        *
        * @param csObject 探索対象のオブジェクト（初回実行時はメインメニュー項目を指定）
        * @param csMenuText メニュー表示文字列
        * @param lCallBackNo 
        * @return
        */
        protected HySString GetKindString(object csObject, HySString csMenuText, long lCallBackNo)
        {
            // Each list entry is either a menu item, which is tested for text and callback number,
            // or a nested list, which is searched recursively. Entries are tried in order and the
            // first hit ends the search.
            HySViewerMenuItem csMenuItem = null;
            HySString sResult = new HySString("");
            HySString sTmpResult = new HySString("");
            long i;
            IList csMenuList = null;
            IList csCMenuList = null;
            // An object that is not an IList gives an empty result without throwing.
            csMenuList = csObject as IList;
            if (csMenuList != null)
            {
                for (i = 0; i < csMenuList.Count; i++)
                {
                    csMenuItem = csMenuList[(int)i] as HySViewerMenuItem;
                    if (csMenuItem != null)
                    {
                        /* メニュー項目とマッチしたら、メニューKind文字列を返す */
                        if ((csMenuItem.GetMenuText().Equal(csMenuText))
                            && (lCallBackNo == csMenuItem.GetCallBackNo()))
                        {
                            // Both the display text and the callback number must match, so items
                            // sharing a text are told apart by their number.
                            sResult = csMenuItem.GetKindString();
                            break;
                        }
                    }
                    else
                    {
                        /* ノードリストをたどる */
                        csCMenuList = csMenuList[(int)i] as IList;
                        /* 再帰呼出し */
                        sTmpResult = GetKindString(csCMenuList, csMenuText, lCallBackNo);
                        // Only a non-empty result from the nested list stops the scan of the
                        // current list.
                        if (sTmpResult.ToString() != "")
                        {
                            sResult = sTmpResult;
                            break;
                        }
                    }
                }
            }
            return sResult;
        }

        /// <summary>
        /// メニュー表示文字列から該当するメニューをコールバック関数番号でなく取得する
        /// 
        /// 前方互換用のメソッドになる。
        /// </summary>
        /// <param name="csMenuText">メニュー表示文字列</param>
        /// <param name="iIndex"></param>
        /// <returns>メニュー情報</returns>
        public HySViewerMenuItem GetMenuItem(HySString csMenuText, int iIndex)
        {
            // A call whose second argument is an int binds to this overload, while a long binds to
            // the callback-number overload below. The levels are searched in the same order as in
            // GetKindString.
            HySViewerMenuItem csMenuItem = null;
            for (int i = 0; i < m_lMenuLevelCount; i++)
            {
                csMenuItem = GetMenuItem(m_csMenuList[i], csMenuText, iIndex);
                if (csMenuItem != null)
                {
                    break;
                }
            }
            return csMenuItem;
        }
        /**
        * 再帰的にメニュー情報を検索し、メニュー表示文字列がマッチするiIndex番目のメニュー情報を探し出す
        *
        * @param csObject 探索対象のオブジェクト（初回実行時はメインメニュー項目を指定）
        * @param csMenuText メニュー表示文字列
        * @return メニュー情報
        */
        protected HySViewerMenuItem GetMenuItem(object csObject, HySString csMenuText, int iIndex)
        {
            // iCount is local to each call, so iIndex counts matches only among the direct items
            // of one list, not across the whole menu.
            HySViewerMenuItem csMenuItem = null, csResult = null, csTmpResult = null;
            int iCount = 0;
            long i;
            IList csMenuList = null;
            IList csCMenuList = null;
            csMenuList = csObject as IList;
            if (csMenuList != null)
            {
                for (i = 0; i < csMenuList.Count; i++)
                {
                    csTmpResult = csMenuList[(int)i] as HySViewerMenuItem;
                    if (csTmpResult != null)
                    {
                        /* メニュー項目とマッチしたら、該当する情報を返す */
                        if (csTmpResult.GetMenuText().Equal(csMenuText))
                        {
                            // Example: with iIndex 1, a list holding the items "A", "B", "A"
                            // returns the second "A". A single "A" in one list and another in a
                            // nested list are each counted as match 0, so neither is returned.
                            if (iCount == iIndex)
                            {
                                csResult = csTmpResult;
                                break;
                            }
                            iCount++;
                        }
                    }
                    else
                    {
                        /* ノードリストをたどる */
                        csCMenuList = csMenuList[(int)i] as IList;
                        /* 再帰呼出し */
                        csMenuItem = GetMenuItem(csCMenuList, csMenuText, iIndex);
                        if (csMenuItem != null)
                        {
                            csResult = csMenuItem;
                            break;
                        }
                    }
                }
            }
            return csResult;
        }

        /// <summary>
        /// メニュー表示文字列とコールバック関数番号から該当するメニューを取得する
        /// </summary>
        /// <param name="csMenuText">メニュー表示文字列</param>
        /// <param name="lCallBackNo"></param>
        /// <returns>メニュー情報</returns>
        public HySViewerMenuItem GetMenuItem(HySString csMenuText, long lCallBackNo)
        {
            // A long second argument binds to this overload, which matches on both display text
            // and callback number.
            HySViewerMenuItem csMenuItem = null;
            for (int i = 0; i < m_lMenuLevelCount; i++)
            {
                csMenuItem = GetMenuItem(m_csMenuList[i], csMenuText, lCallBackNo);
                if (csMenuItem != null)
                {
                    break;
                }
            }
            return csMenuItem;
        }
        /*
        * 再帰的にメニュー情報を検索し、コールバック関数番号がマッチするメニュー情報を探し出す
        *
        * @param csObject 探索対象のオブジェクト（初回実行時はメインメニュー項目を指定）
        * @param lCallBackNo
        * @return
        */
        protected HySViewerMenuItem GetMenuItem(object csObject, HySString csMenuText, long lCallBackNo)
        {
            // Walks the nested lists the same way as the GetKindString search and returns the
            // first item whose text and callback number both match, or null.
            HySViewerMenuItem csMenuItem = null;
            HySViewerMenuItem csResult = null;
            HySViewerMenuItem csTmpResult = null;
            long i;
            IList csMenuList = null;
            IList csCMenuList = null;
            csMenuList = csObject as IList;
            if (csMenuList != null)
            {
                for (i = 0; i < csMenuList.Count; i++)
                {
                    csTmpResult = csMenuList[(int)i] as HySViewerMenuItem;
                    if (csTmpResult != null)
                    {
                        /* メニュー項目とマッチしたら、該当する情報を返す */
                        if ((csTmpResult.GetMenuText().Equal(csMenuText))
                            && (lCallBackNo == csTmpResult.GetCallBackNo()))
                        {
                            // The first match in list order wins, and later duplicates are never
                            // reached.
                            csResult = csTmpResult;
                            break;
                        }
                    }
                    else
                    {
                        /* ノードリストをたどる */
                        csCMenuList = csMenuList[(int)i] as IList;
                        /* 再帰呼出し */
                        csMenuItem = GetMenuItem(csCMenuList, csMenuText, lCallBackNo);
                        if (csMenuItem != null)
                        {
                            csResult = csMenuItem;
                            break;
                        }
                    }
                }
            }
            return csResult;
        }
        /// <summary>
        /// コールバック＃より、対応するメニュー文字列を取得する。
        /// </summary>
        /// <param name="lCallBackNo">コールバック＃</param>
        /// <returns>メニュー文字列</returns>
        public HySString GetMenuText(long lCallBackNo)
        {
            // The long parameter matches the boxed long keys stored by SetMenuItem. Example: an
            // item with callback number 12 and text "Open" makes GetMenuText(12) return "Open".
            HySString sTmpResult = new HySString((string)m_csMenuTextTbl[lCallBackNo]);
            return sTmpResult;
        }
    }
}
