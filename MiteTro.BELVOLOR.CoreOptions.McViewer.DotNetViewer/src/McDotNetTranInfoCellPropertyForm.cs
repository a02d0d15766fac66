/*
 * Windows Forms dialog that edits a cell-array transfer element linking an upstream and a
 * downstream model element: its cell-array dimensions, the upstream send pattern and downstream
 * receive pattern it uses, and its cell connection mapping. The caller registers the property
 * info, element name, neighbour infos and pattern lists, then calls EditParameter to fill the
 * controls. All edits go to a duplicate of the registered info, which this class only reads. On
 * Set, or on a confirmed jump to a neighbour, ParaSet_Check validates the dimension boxes and
 * ParaModify_Check writes the duplicate to the graphics element and notifies the owning screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// .NetViewer用セル配列情報モデルプロパティパネルフォームクラス.
    /// </summary>
    public class McDotNetTranInfoCellPropertyForm : HySDotNetForm, McModelPropertyFormIF
    {
        /// <summary>
        /// MessageBoxのタイトル格納
        /// </summary>
        private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT");

        /// <summary>
        /// 格納データ確認メッセージ格納
        /// </summary>
        private static readonly string MSG_DATA_SET = McMessage.GetString("MC_MSG_QUESTION_CONFILM_DATA_SETUP");
        
        /// <summary>
        ///授受情報設定
        /// </summary>
        static readonly string TEXT_CELLINFO_SETSTATE= McDotNetViewerResources.TEXT_CELLINFO_SETSTATE;

        /// <summary>
        ///要素最大格納数設定
        /// </summary>
        static readonly string TEXT_MAXRECORD_SETSTATE= McDotNetViewerResources.TEXT_MAXRECORD_SETSTATE;

        /// <summary>
        ///送信情報設定
        /// </summary>
        static readonly string TEXT_SENDINFO_SETSTATE= McDotNetViewerResources.TEXT_SENDINFO_SETSTATE;

        /// <summary>
        ///整合性チェック警告  MessageBoxタイトル
        /// </summary>
        static readonly string MGSBOX_TITLE_PARAMSET_CHECK = McDotNetViewerResources.MGSBOX_TITLE_PARAMSET_CHECK;

        /// <summary>
        ///整合性チェック警告  次元要素数が左辺/右辺のセル配列情報の最大格納数を超えている
        /// </summary>
        static readonly string TEXT_CELL_ARRAY_PARAM_TOO_LARGE = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_TOO_LARGE;

        /// <summary>
        ///整合性チェック警告  次元要素数が左辺/右辺のセル配列情報の最大格納数を超えている  早見エラーメッセージ
        /// </summary>
        static readonly String TEXT_CELL_ARRAY_PARAM_ERR_MSG = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG;

        /// <summary>
        ///整合性チェック警告  次元要素数が左辺/右辺のセル配列情報の最大格納数を超えている  早見エラーメッセージ 詳細情報
        /// </summary>
        static readonly String TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO;

        /// <summary>
        ///整合性チェック警告  ２次元要素数が左辺/右辺のセル配列情報の要素数と不一致
        /// </summary>
        static readonly string TEXT_CELL_ARRAY_PARAM_UNMATCH = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_UNMATCH;

        /// <summary>
        /// セル配列要素数のチェック種類を示す
        /// </summary>
        private enum CELL_ARREY_NUM_CHECK_KIND
        {
            /// <summary>
            /// 1次元目のチェック
            /// </summary>
            CHECK_1D = 0,

            /// <summary>
            /// 2次元目のチェック
            /// </summary>
            CHECK_2D = 1,

            /// <summary>
            /// 3次元目のチェック
            /// </summary>
            CHECK_3D = 2,

            /// <summary>
            /// 2次元目が三次元目に対して正しく設定されているかチェック
            /// </summary>
            CHECK_2D_CONCENTENCY = 3,

            /// <summary>
            /// 4項目をチェックするために必要な配列の要素数
            /// </summary>
            TOTAL_NUM = 4
        }

        /// <summary>
        /// 基本プロパティ情報. 
        /// </summary>
        private McPropertyInfoRoot m_csPropertyInfo = null;

        /// <summary>
        /// 編集用基本プロパティ情報. 
        /// </summary>
        private McCellArrayTranInfoPropertyInfo m_csTempPropertyInfo = null;

        /// <summary>
        /// 記号名.
        /// </summary>
        protected HySString m_csElementName = null;

        /// <summary>
        /// 上流要素プロパティ情報.
        /// </summary>
        protected McCellModelPropertyInfo m_csUpperElmPropertyInf = null;

        /// <summary>
        /// 上流要素の選択対象送信情報は格納遷移パターンリスト
        /// </summary>
        protected HySDataLinkedList m_csUpperElmSendTranDataPatternList = null;

        /// <summary>
        /// 下流要素プロパティ情報.
        /// </summary>
        protected McCellModelPropertyInfo m_csLowerElmPropertyInf = null;

        /// <summary>
        /// 下流要素の選択対象受信情報は格納遷移パターンリスト
        /// </summary>
        protected HySDataLinkedList m_csLowerElmReceiveTranDataPatternList = null;

        /// <summary>
        /// 接続パラメータ設定変更フラグ
        /// </summary>
        protected bool m_bConnectionModifyFlg = false;

        /// <summary>
        /// 必要なコンポーネント。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// モデル種類ID表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox ModelKindID;

        /// <summary>
        /// モデル種類表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox ModelKind;

        /// <summary>
        /// モデル種類ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelModelKind;

        /// <summary>
        /// モデル種類IDラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelModelKindID;

        /// <summary>
        /// 要素ID表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox ModelId;

        /// <summary>
        /// 記号名表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox ModelName;

        /// <summary>
        /// 記号名ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelModelName;

        /// <summary>
        /// 要素IDラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelModelId;

        /// <summary>
        /// 取消ボタン。
        /// </summary>
        private System.Windows.Forms.Button Cancel;

        /// <summary>
        /// 設定ボタン。
        /// </summary>
        private System.Windows.Forms.Button ParaSet;

        /// <summary>
        /// 接続表示ボタン。
        /// </summary>
        private System.Windows.Forms.Button Connection;

        /// <summary>
        /// 下接続表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox LowerModelSelectPattern;

        /// <summary>
        /// 上接続表示エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox UpperModelSelectPattern;

        /// <summary>
        /// 下要素種類エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox LowerModelKind;

        /// <summary>
        /// 下要素遷移パターンコンボボックス。
        /// </summary>
        private System.Windows.Forms.ComboBox LowerModelPattern;

        /// <summary>
        /// 上要素種類エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox UpperModelKind;

        /// <summary>
        /// 上要素遷移パターンコンボボックス。
        /// </summary>
        private System.Windows.Forms.ComboBox UpperModelPattern;

        /// <summary>
        /// 下モデル表示ボタン。
        /// </summary>
        private System.Windows.Forms.Button LowerModel;

        /// <summary>
        /// 上モデル表示ボタン。
        /// </summary>
        private System.Windows.Forms.Button UpperModel;

        /// <summary>
        /// セル配列ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelCellArray;

        /// <summary>
        /// １次元目エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox Dimensional1;

        /// <summary>
        /// １次元目ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelDimensional1;

        /// <summary>
        /// ２次元目ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelDimensional2;

        /// <summary>
        /// ２次元目エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox Dimensional2;

        /// <summary>
        /// ３次元目ラベル。
        /// </summary>
        private System.Windows.Forms.Label LabelDimensional3;

        /// <summary>
        /// ３次元目エディットボックス。
        /// </summary>
        private System.Windows.Forms.TextBox Dimensional3;

        /// <summary>
        /// ヘルプジャンプボタン
        /// </summary>
        private System.Windows.Forms.Button HelpJump_button;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public McDotNetTranInfoCellPropertyForm()
        {
            // Only builds the controls and wires their events; nothing is shown until the Set
            // methods and then EditParameter have been called.
            InitializeComponent();
        }

        /// <summary>
        /// 基本プロパティ情報登録.
        /// </summary>
        /// <param name="csInfo">基本プロパティ情報</param>
        public void SetModelPropertyInfo( McPropertyInfoRoot csInfo )
        {
            // The registered object is the reference for change detection in ParaModify_Check and
            // the fallback source in ShowConnectionParameter; this class reads it but never writes
            // to it.
            m_csPropertyInfo = csInfo;
            // All edits go to this duplicate. The cast requires the registered info to be a
            // McCellArrayTranInfoPropertyInfo, which every other method also assumes when it casts
            // m_csPropertyInfo. Calling this again replaces the duplicate and discards any unsaved
            // edits.
            m_csTempPropertyInfo = (McCellArrayTranInfoPropertyInfo)HySDataDuplicate.DupliCateData( m_csPropertyInfo );
        }

        /// <summary>
        /// 記号名を設定する.
        /// </summary>
        /// <param name="csElementName">記号名</param>
        public void SetElementName(HySString csElementName)
        {
            // EditParameter calls ToString on this value and ParaModify_Check compares the name
            // box against it, so it must be set before either runs; a null value throws in both.
            m_csElementName = csElementName;
        }

        /// <summary>
        /// 上流要素基本プロパティ情報登録.
        /// </summary>
        /// <param name="csInfo">基本プロパティ情報</param>
        public void SetUpperElmPropertyInfo(McCellModelPropertyInfo csInfo)
        {
            // A null here makes EditParameter clear and disable the whole upstream section and
            // also the three dimension boxes.
            m_csUpperElmPropertyInf = csInfo;
        }

        /// <summary>
        /// 上流要素の送信遷移情報を扱うパターンリストを登録.
        /// </summary>
        /// <param name="csPatternList">送信遷移情報を扱うパターンリスト</param>
        public void SetUpperElmSendTranDataPatternList(HySDataLinkedList csPatternList)
        {
            // The field is replaced by a new list straight away, so the passed list is only read
            // and never kept.
            m_csUpperElmSendTranDataPatternList = csPatternList;

            // The new list holds a filtered subset of the input, in its original order.
            m_csUpperElmSendTranDataPatternList = new HySDataLinkedList();
            HySDataLinkedList csDataLinkedList = csPatternList;
            // A null input leaves the list empty, which EditParameter shows as a combo box holding
            // only the blank entry.
            if (csDataLinkedList != null)
            {
                for (int i = 0; i < csDataLinkedList.GetCount(); i++)
                {
                    McTranInfoPattern transInfoPattern = csDataLinkedList.GetData(i) as McTranInfoPattern;
                    // Each entry is read as McTranInfoPattern and handed to CheckMutualElmTran; a
                    // non-zero result drops it from the list.
                    if (McExpansionModelFactory.CheckMutualElmTran(transInfoPattern) != 0)
                    {
                        continue;
                    }

                    // 送信遷移情報を扱うパターンをリストに追加する
                    m_csUpperElmSendTranDataPatternList.AddLast(transInfoPattern);
                }
            }
        }

        /// <summary>
        /// 下流要素基本プロパティ情報登録.
        /// </summary>
        /// <param name="csInfo">基本プロパティ情報</param>
        public void SetLowerElmPropertyInfo(McCellModelPropertyInfo csInfo)
        {
            // A null here makes EditParameter clear and disable the downstream section; unlike the
            // upstream case, the dimension boxes are left as they are.
            m_csLowerElmPropertyInf = csInfo;
        }

        /// <summary>
        /// 下流要素への受信遷移情報を扱うパターンリストを登録.
        /// </summary>
        /// <param name="csPatternList">受信遷移情報を扱うパターンリスト</param>
        public void SetLowerElmReceiveTranDataPatternList(HySDataLinkedList csPatternList)
        {
            m_csLowerElmReceiveTranDataPatternList = csPatternList;
            // 受信遷移情報を扱うパターンリストを登録．
            // ここでは相互遷移情報を扱うパターンを抽出し直した情報に書き換える.
            m_csLowerElmReceiveTranDataPatternList = new HySDataLinkedList();

            // Same filter as the upstream list: entries for which CheckMutualElmTran returns
            // non-zero are skipped.
            HySDataLinkedList csDataLinkedList = csPatternList;
            // A null input leaves the freshly created list empty.
            if( csDataLinkedList != null )
            {
                for (int i = 0; i < csDataLinkedList.GetCount(); i++)
                {
                    McTranInfoPattern transInfoPattern = csDataLinkedList.GetData(i) as McTranInfoPattern;
                    if (McExpansionModelFactory.CheckMutualElmTran(transInfoPattern) != 0)
                    {
                        continue;                    }

                    // 受信遷移情報を扱うパターンをリストに追加する
                    m_csLowerElmReceiveTranDataPatternList.AddLast(transInfoPattern);
                }
            }
        }

        /// <summary>
        /// 選択したパターンに対する接続設定の接続情報を表示
        /// </summary>
        /// <param name="csInfo">パラメータ</param>
        /// <param name="iSndRcvFlg">情報格納遷移か受信遷移か0:格納遷移 1:受信遷移</param>
        public void ShowConnectionParameter( McCellArrayTranInfoPropertyInfo csInfo, int iSndRcvFlg )
        {
            // 情報格納遷移
            if (iSndRcvFlg == 0)
            {
                // Any iSndRcvFlg other than 0 takes the receive branch below. Only the upstream
                // detail box is touched in this branch; it gets both scroll bars so long
                // connection texts stay readable.
                if (this.UpperModelSelectPattern.ScrollBars != ScrollBars.Both)
                {
                    this.UpperModelSelectPattern.ScrollBars = ScrollBars.Both;
                }

                // With a null argument the registered, unedited info is shown rather than the
                // working duplicate; EditParameter relies on this when it passes null.
                if (csInfo == null)
                {
                    csInfo = (McCellArrayTranInfoPropertyInfo)m_csPropertyInfo.Clone();
                }
                else
                {
                    csInfo = (McCellArrayTranInfoPropertyInfo)csInfo.Clone();
                }

                // Without a send pattern there is nothing to format, so the box is cleared and the
                // formatter, which dereferences the pattern, is never called.
                if (csInfo.GetSendTranInfoPattern() == null)
                {
                    this.UpperModelSelectPattern.Text = "";
                    return;
                }

                // The text is the max-record header from _sub1 followed by one line per mapped
                // cell from _sub2.
                this.UpperModelSelectPattern.Text = CreateConnectionParameterString(csInfo);
            }

            // 受信遷移
            else
            {
                // Receive side: mirrors the send branch but checks the receive pattern and fills
                // the downstream detail box.
                if (this.LowerModelSelectPattern.ScrollBars != ScrollBars.Both)
                {
                    this.LowerModelSelectPattern.ScrollBars = ScrollBars.Both;
                }


                if (csInfo == null)
                {
                    csInfo = (McCellArrayTranInfoPropertyInfo)m_csPropertyInfo.Clone();
                }
                else
                {
                    csInfo = (McCellArrayTranInfoPropertyInfo)csInfo.Clone();
                }

                // As on the send side, a missing receive pattern clears the box and skips the
                // formatter.
                if (csInfo.GetReceiveTranInfoPattern() == null)
                {
                    this.LowerModelSelectPattern.Text = "";
                    return;
                }

                // Uses the receive-side formatter so data kinds are looked up in the downstream
                // pattern's cell characteristic.
                this.LowerModelSelectPattern.Text = CreateConnectionParameterRcvString(csInfo);
            }
        }
        
        /// <summary>
        ///「【授受情報設定】状態」「【最大格納数設定】状態」「【授受パターン定義】状態」に関する文字列の作成 格納遷移用パターンの場合
        /// </summary>
        protected string CreateConnectionParameterString(McCellArrayTranInfoPropertyInfo transInfoProperty)
        {
            string ret = "";

            // Both parts are concatenated; the send pattern must be non-null because _sub2
            // dereferences it, which ShowConnectionParameter guarantees before calling.
            ret = ret + CreateConnectionParameterString_sub1(transInfoProperty.GetMaxRecordDataNum());
            ret = ret + CreateConnectionParameterString_sub2(transInfoProperty.GetCellDataGetter(), (McTranInfoPattern)transInfoProperty.GetSendTranInfoPattern());

            return ret;
        }

        /// <summary>
        ///「【授受情報設定】状態」「【最大格納数設定】状態」「【授受パターン定義】状態」に関する文字列の作成 受信遷移用パターンの場合
        /// </summary>
        protected string CreateConnectionParameterRcvString(McCellArrayTranInfoPropertyInfo transInfoProperty)
        {
            string ret = "";

            // Identical to CreateConnectionParameterString except that the data kinds come from
            // the receive pattern.
            ret = ret + CreateConnectionParameterString_sub1(transInfoProperty.GetMaxRecordDataNum());
            ret = ret + CreateConnectionParameterString_sub2(transInfoProperty.GetCellDataGetter(), (McTranInfoPattern)transInfoProperty.GetReceiveTranInfoPattern());

            return ret;
        }

        /// <summary>
        ///「【授受情報設定】状態」「【最大格納数設定】状態」に関する文字列の作成
        /// </summary>
        protected string CreateConnectionParameterString_sub1(long maxRecordNum )
        {
            // Produces three lines: the bracketed section title, the max-record label behind a
            // square bullet, and the number itself. For a maxRecordNum of 10 the last line reads
            // just 10.
            string retStr = "";
            //---------------------------------------
            // ヘッダの作成　【授受情報設定】状態
            //---------------------------------------
            retStr = retStr + "【" + TEXT_CELLINFO_SETSTATE + "】"
                            + Environment.NewLine
                            + "■" + TEXT_MAXRECORD_SETSTATE
                            + Environment.NewLine
                            + maxRecordNum.ToString()
                            + Environment.NewLine;

            return retStr;
        }

        /// <summary>
        ///「【授受パターン定義】状態」に関する文字列の作成
        /// </summary>
        protected string CreateConnectionParameterString_sub2(HySCellDataGetter cellDataGetter ,McTranInfoPattern pattern)
        {
            // Lists the cells selected by the getter, reading each one's data kind and unit from
            // the pattern's cell characteristic.
            string retStr = "";
            //---------------------------------
            // 授受情報設定データの取得
            //---------------------------------
            HySDataCharacteristicInCell charInfo = pattern.GetCellDataCharacteristic();

            //---------------------------------
            // 授受情報に関する文字列の作成
            //---------------------------------
            // ヘッダの作成
            retStr = retStr + "■" + TEXT_SENDINFO_SETSTATE
                            + Environment.NewLine;

            // The loop runs over the getter's positions, not the pattern's cells, so the number of
            // candidate lines is set by the getter.
            for (long i = 0; i < cellDataGetter.GetIdxNum(); i++)
            {
                // idx is the pattern cell that position i maps to; ConnectionDataInitial gives
                // unmapped positions negative values.
                long idx = cellDataGetter.GetIdx(i);

                // DataKind情報, 単位名を授受情報から取得
                string dataKind = "";
                // Both strings start empty before GetDataKind fills them by reference.
                string unitname = "";
                charInfo.GetDataKind(idx, ref dataKind, ref unitname);

                // 格納先を文字列に連結する
                if (dataKind != "")
                {
                    retStr = retStr + (i).ToString() + ")" + dataKind + "[" + unitname + "]" + Environment.NewLine;
                }
            }

            return retStr;
        }

        /// <summary>
        /// パラメータを編集を行う.
        /// </summary>
        public void EditParameter()
        {
            // Reads everything the Set methods stored, so it must run after them; a null element
            // name throws here.
            ModelName.Text = m_csElementName.ToString();

            if (m_csPropertyInfo != null)
            {
                // 編集対象の要素の情報登録
                McGraphicsElement dispElm = (McGraphicsElement)((McDotNetModelPropertyScreenBase)this.m_csScreen).GetPropertyDispElement();
                // The ID comes from the graphics element the owning screen is displaying, not from
                // the property info.
                ModelId.Text = dispElm.GetID().ToString();

                // モデル外部種類取得
                if (this.m_csPropertyInfo.GetModelName() == null)
                {
                    // A missing model name or kind shows as an empty box instead of throwing.
                    ModelKind.Text = "";
                }
                else
                {
                    ModelKind.Text = this.m_csPropertyInfo.GetModelName().ToString();
                }

                // モデル種類ID
                if (this.m_csPropertyInfo.GetModelKind() == null)
                {
                    ModelKindID.Text = "";
                }
                else
                {
                    ModelKindID.Text = this.m_csPropertyInfo.GetModelKind().ToString();
                }

                // セル配列次元取得
                this.Dimensional1.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim1().ToString();
                // The dimension boxes show the registered values; ParaModify_Check later parses
                // these boxes and compares them with the same getters to detect a change.
                this.Dimensional2.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim2().ToString();
                this.Dimensional3.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim3().ToString();
                
            }

            // The connection button starts disabled and is enabled only by the pattern handlers
            // once both combo boxes hold a non-blank selection.
            this.Connection.Enabled = false;

            // モデル接続
            if (m_csUpperElmPropertyInf == null)

            {
                // With no upstream element every upstream control is cleared and disabled, and so
                // are all three dimension boxes, so the dimensions cannot be edited in that case.
                this.UpperModel.Enabled = false;
                this.UpperModelKind.Text = "";
                this.UpperModelKind.Enabled = false;
                this.UpperModelPattern.Items.Clear();
                this.UpperModelPattern.Enabled = false;
                this.UpperModelSelectPattern.Text = "";
                this.UpperModelSelectPattern.Enabled = false;
                this.Dimensional1.Enabled = false;
                this.Dimensional2.Enabled = false;
                this.Dimensional3.Enabled = false;
            }
            else
            {
                this.UpperModel.Enabled = true;
                //--------------------------
                // 上位モデル名
                //--------------------------
                this.UpperModelKind.Enabled = true;
                // A missing upstream model name shows as an empty box.
                if (this.m_csUpperElmPropertyInf.GetModelName() == null)
                {
                    this.UpperModelKind.Text = "";
                }
                else
                {
                    this.UpperModelKind.Text = this.m_csUpperElmPropertyInf.GetModelName().ToString();
                }

                // 上位モデル選択遷移パターン
                this.UpperModelSelectPattern.Text = "";
                // The detail box stays disabled until a non-blank pattern is selected, either by
                // the user or by the SelectedItem assignment below.
                this.UpperModelSelectPattern.Enabled = false;
                //--------------------------
                // 上位モデル遷移パターン
                //--------------------------
                this.UpperModelPattern.Enabled = true;
                this.UpperModelPattern.Items.Clear();
                // Index 0 is always this blank entry; both handlers treat SelectedIndex 0 as no
                // pattern and reset the connection pattern ID.
                this.UpperModelPattern.Items.Add( "" );

                if (m_csUpperElmSendTranDataPatternList != null)
                {
                    // Only patterns whose transfer data kind equals this element's model kind are
                    // offered, sorted by name. Two patterns with the same name would both appear,
                    // and the handler then uses the first match in list order.
                    List<string> slSortList = new List<string>();
                    McTranInfoPattern transInfoPattern = null;
                    for (int i = 0; i < m_csUpperElmSendTranDataPatternList.GetCount(); i++)
                    {
                        transInfoPattern = (McTranInfoPattern)m_csUpperElmSendTranDataPatternList.GetData(i);
                        if (!transInfoPattern.GetTranDataKind()
                            .Equals(((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetModelKind()))
                        {
                            continue;
                        }
                        slSortList.Add(transInfoPattern.GetName().ToString());
                    }
                    // List<string>.Sort uses the current culture's string comparison, so the order
                    // follows culture rules rather than raw character codes.
                    slSortList.Sort();
                    for( int i = 0; i < slSortList.Count; i++ )
                    {
                        this.UpperModelPattern.Items.Add(slSortList[i]);
                    }

                    if (m_csPropertyInfo != null)
                    {
                        // The current choice is taken from the working duplicate, not the
                        // registered info.
                        transInfoPattern = (McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern();
                        if (transInfoPattern != null)
                        {
                            // Assigning SelectedItem raises SelectedIndexChanged, so the upstream
                            // handler runs now, enabling dimension boxes to match the pattern and
                            // filling the detail box.
                            this.UpperModelPattern.SelectedItem = transInfoPattern.GetName().ToString();

                        }
                    }
                    // Passing null makes ShowConnectionParameter read the registered info; it runs
                    // after any handler call above, so the upstream box ends with the registered
                    // send pattern's text, or empty if there is none.
                    ShowConnectionParameter(null, 0);
                }
            }

            //-----------------------------
            // 下位モデル
            //-----------------------------
            if ( this.m_csLowerElmPropertyInf == null )
            {
                // Downstream controls are cleared and disabled; the dimension boxes are not
                // touched here.
                this.LowerModel.Enabled = false;
                this.LowerModelKind.Text = "";
                this.LowerModelKind.Enabled = false;
                this.LowerModelPattern.Items.Clear();
                this.LowerModelPattern.Enabled = false;
                this.LowerModelSelectPattern.Text = "";
                this.LowerModelSelectPattern.Enabled = false;
            }
            else
            {
                this.LowerModel.Enabled = true;
                //--------------------------
                // 下位モデル名
                //--------------------------
                this.LowerModelKind.Enabled = true;
                // A missing downstream model name shows as an empty box.
                if (this.m_csLowerElmPropertyInf.GetModelName() == null)
                {
                    this.LowerModelKind.Text = "";
                }
                else
                {
                    this.LowerModelKind.Text = this.m_csLowerElmPropertyInf.GetModelName().ToString();
                }

                // 下位モデル選択遷移パターン
                this.LowerModelSelectPattern.Text = "";
                this.LowerModelSelectPattern.Enabled = false;

                //--------------------------
                // 下流モデル遷移パターン
                //--------------------------
                this.LowerModelPattern.Enabled = true;
                this.LowerModelPattern.Items.Clear();
                // Blank entry at index 0, as for the upstream combo box.
                this.LowerModelPattern.Items.Add( "" );

                if (m_csLowerElmReceiveTranDataPatternList != null )
                {
                    // Same model-kind filter and name sort as the upstream list.
                    List<string> slSortList = new List<string>();
                    McTranInfoPattern transInfoPattern = null;
                    for (int i = 0; i < m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
                    {
                        transInfoPattern = (McTranInfoPattern)m_csLowerElmReceiveTranDataPatternList.GetData(i);
                        if (!transInfoPattern.GetTranDataKind()
                            .Equals(((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetModelKind() ))
                        {
                            continue;
                        }
                        slSortList.Add(transInfoPattern.GetName().ToString());
                    }
                    slSortList.Sort();
                    for( int i = 0; i < slSortList.Count; i++ )
                    {
                        this.LowerModelPattern.Items.Add(slSortList[i]);
                    }

                    if (m_csPropertyInfo != null)
                    {
                        // The saved receive pattern comes from the working duplicate.
                        transInfoPattern = (McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern();
                        if (transInfoPattern != null)
                        {
                            // This raises LowerModelPattern_SelectedIndexChanged. Unlike the
                            // upstream branch, no ShowConnectionParameter call follows, and that
                            // handler does not call it either.
                            this.LowerModelPattern.SelectedItem = transInfoPattern.GetName().ToString();

                        }
                    }

                }
            }

        }
    
        /// <summary>
        /// 設定ボタンクリック時のイベント処理.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void ParaSet_Click(object sender, EventArgs e)
        {
            // These receive bChangeFlg1 (name changed) and bChangeFlg2 (dimensions, patterns or
            // connection changed) from ParaModify_Check.
            bool dataChangeFlg = false;     // データ変更状態フラグ
            bool newDataChangeFlg = false;  // 新規データ変更状態フラグ

            //--------------------
            // 整合性のチェック
            //--------------------
            //編集可能な値ではない場合、NGである！
            if (this.ParaSet_Check())
            {
                // A failed check keeps the form open with the bad boxes coloured and warnings
                // shown. Running it first also ensures all three boxes parse as long before
                // ParaModify_Check parses them without a try.
                return;
            }

            //--------------------
            // データ変更の確認
            //--------------------
            ParaModify_Check(true, ref dataChangeFlg, ref newDataChangeFlg);
            // The form closes before the screen is told about the change: PropertyInfoSet(true)
            // follows a dimension, pattern or connection change, PropertyInfoSet(false) a
            // name-only change. ClosedForm is reported last in every case, even when nothing
            // changed.
            this.Close();

            // 入れ直した場合
            if (newDataChangeFlg)
            {
                ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
            }
            else if (dataChangeFlg)
            {
                ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
            }

            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// データ変更の確認.
        /// </summary>
        /// <param name="bSetFlg">パラメータセットフラグ</param>
        /// <param name="bChangeFlg1">データ変更フラグ1</param>
        /// <param name="bChangeFlg2">データ変更フラグ2</param>
        public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
        {
            // The local flag is the return value and is true when anything differs. The ref flags
            // are reset first so values from an earlier call do not carry over. With bSetFlg false
            // nothing is written, which lets callers ask the user before applying.
            bool dataChangeFlg = false;     // データ変更
            bChangeFlg1 = false;
            bChangeFlg2 = false;

            // Parsing without a try relies on ParaSet_Check having passed first; non-numeric text
            // would throw FormatException here.
            long dim1 = long.Parse(this.Dimensional1.Text);
            long dim2 = long.Parse( this.Dimensional2.Text );
            long dim3 = long.Parse(this.Dimensional3.Text);

            //---------------------
            // セル配列次元変更確認
            //---------------------
            if ((dim1 != ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim1()) ||
                (dim2 != ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim2()) ||
                (dim3 != ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim3()))
            {
                // データセット
                if (bSetFlg)
                {
                    // 2次元と3次元チェック
                    if (0 == dim2)
                    {
                        // A zero second dimension means a one-dimensional array and a zero third
                        // dimension a two-dimensional one. Example: 5, 2, 0 calls SetDim(5, 2).
                        // The combination 5, 0, 3 would reach SetDim(5), but ParaSet_Check rejects
                        // it before any caller in this class gets here.
                        m_csTempPropertyInfo.SetDim(dim1);
                    }
                    else if (0 == dim3)
                    {
                        m_csTempPropertyInfo.SetDim(dim1, dim2);
                    }
                    else
                    {
                        m_csTempPropertyInfo.SetDim(dim1, dim2, dim3);
                    }
                }
                // A dimension change counts as structural (flag 2) even when bSetFlg is false and
                // nothing was written.
                bChangeFlg2 = true;
                dataChangeFlg = true;
            }

            //------------------ 
            // 遷移パターン変更確認
            //------------------
            //--- 入側の遷移を変更した
            if (!((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetUpperConnectionPatternID()
                .Equals(m_csTempPropertyInfo.GetUpperConnectionPatternID())  )
            {
                // Pattern IDs are compared between the registered info and the working duplicate,
                // which the combo box handlers update.
                bChangeFlg2 = true;
                dataChangeFlg = true;
            }
  
            //--- 出側の遷移を変更した
            if (!((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetLowerConnectionPatternID()
                .Equals(m_csTempPropertyInfo.GetLowerConnectionPatternID()))
            {
                bChangeFlg2 = true;
                dataChangeFlg = true;
            }


            // 接続パラメーター修正確認
            if (m_bConnectionModifyFlg)
            {
                // Set once the connection dialog returns OK; the flag is never cleared in this
                // class, so every later call reports a change.
                bChangeFlg2 = true;
                dataChangeFlg = true;
            }

            // グラフィック要素取得
            McGraphicsElement element = (McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement();

            // All structural changes are applied together by handing the working duplicate to both
            // the element's model info and its viewer connection.
            if (dataChangeFlg)
            {
                if (bSetFlg)
                {
                    element.GetModelInfo().SetPropertyInfo(m_csTempPropertyInfo);
                    element.GetViewerConnect().SetTranInfoPropertyInfo(m_csTempPropertyInfo, null);
                }
            }

            // モデル名が違う場合
            if (ModelName.Text != m_csElementName.ToString())
            {
                // The name is compared with the registered element name; a name change alone sets
                // only flag 1, so callers treat it as the lighter update.
                if (bSetFlg)
                {
                    element.SetElementName(new HySString(ModelName.Text));
                }
                bChangeFlg1 = true;
                dataChangeFlg = true;
            }

            // True when any of the compared items differs, whether or not bSetFlg caused a write.
            return dataChangeFlg;
        }

        /// <summary>
        /// 整合性チェック処理
        /// </summary>
        public bool ParaSet_Check()
        {
             // チェックの結果
             bool errFlg = false;
             // 各エディットボックスのエラーフラグ
             bool[] elmChkArr = new bool[(int)CELL_ARREY_NUM_CHECK_KIND.TOTAL_NUM];

             // Every entry starts as passed; each failing check clears its own entry, and errFlg
             // summarises them all.
             for (int i = 0; i < (int)CELL_ARREY_NUM_CHECK_KIND.TOTAL_NUM; ++i)
             {
                 elmChkArr[i] = true;
             }

             // ラベルの文字列を格納する配列
             string[] labelTextArr = new string[] {(string)this.LabelDimensional1.Text.Clone(),
                                                      (string)this.LabelDimensional2.Text.Clone(),
                                                      (string)this.LabelDimensional3.Text.Clone() 
                                                       , String.Empty};

            //----------------------------------------------------------
            //---１次元のチェック
            try
            {
                // Dimension 1 must lie between 1 and TRNINF_DIM_MAX inclusive. Empty, non-numeric
                // or out-of-range-for-long text throws in Parse and is caught as a failure.
                long dim1b = long.Parse(this.Dimensional1.Text);
                if ((1 <= dim1b) && (dim1b <= (McTranInfoDefine.TRNINF_DIM_MAX)))
                {
                    // Color.Empty restores the default background after an earlier red marking.
                    this.Dimensional1.BackColor = System.Drawing.Color.Empty;
                }
                else
                {
                    this.Dimensional1.BackColor = System.Drawing.Color.Red;
                    errFlg = true;
                    elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_1D] = false;
                }
            }
            catch
            {
                // A parse failure is reported exactly like an out-of-range value.
                this.Dimensional1.BackColor = System.Drawing.Color.Red;
                errFlg = true;
                elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_1D] = false;
            }
            //----------------------------------------------------------
            //---２次元チェック
            try
            {
                // Dimension 2 may be 0 (absent) but dim1 × dim2 must not exceed TRNINF_DIM_MAX.
                // Dimension 1 is parsed again, so a bad first box also fails this check and turns
                // the second box red.
                long dim1b = long.Parse(this.Dimensional1.Text);
                long dim2b = long.Parse(this.Dimensional2.Text);
                //２次元目が0以上 かつ　(1次元目*2次元目)が設定可能な値以内の場合
                if ((0 <= dim2b) && ((dim1b * dim2b) <= (McTranInfoDefine.TRNINF_DIM_MAX)))
                {
                    this.Dimensional2.BackColor = System.Drawing.Color.Empty;
                }
                else
                {
                    this.Dimensional2.BackColor = System.Drawing.Color.Red;
                    errFlg = true;
                    elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_2D] = false;
                }
            }
            catch 
            {
                this.Dimensional2.BackColor = System.Drawing.Color.Red;
                errFlg = true;
                elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_2D] = false;
            }

            //----------------------------------------------------------
            //---３次元チェック
            try
            {
                // The full product dim1 × dim2 × dim3 is bounded. Example: 4, 3, 5 gives 60, which
                // must be at most TRNINF_DIM_MAX. A zero in either of the last two makes the
                // product 0, so the check then only rejects a negative third value. A parse
                // failure in any box fails here too.
                long dim1b = long.Parse(this.Dimensional1.Text);
                long dim2b = long.Parse(this.Dimensional2.Text);
                long dim3b = long.Parse(this.Dimensional3.Text);

                //３次元目が0以上 かつ　(1次元目*2次元目*3次元目)が設定可能な値以内の場合
                if ((0 <= dim3b) && (((dim1b * dim2b) * dim3b) <= McTranInfoDefine.TRNINF_DIM_MAX))
                {
                    this.Dimensional3.BackColor = System.Drawing.Color.Empty;
                }
                else
                {
                    this.Dimensional3.BackColor = System.Drawing.Color.Red;
                    errFlg = true;
                    elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_3D] = false;
                }
            }
            catch
            {
                this.Dimensional3.BackColor = System.Drawing.Color.Red;
                errFlg = true;
                elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_3D] = false;
            }
            //----------------------------------------------------------
            //---次元のもつれチェック
            try
            {
                // A third dimension without a second passes both product checks: 3, 0, 2 gives
                // products 0 and 0 and is caught only here, which marks the second box red. Parse
                // failures here add nothing because the checks above already reported them.
                long dim2b = long.Parse(this.Dimensional2.Text);
                long dim3b = long.Parse(this.Dimensional3.Text);
                //2次元目不在　３次元目アリの場合
                if ((dim2b == 0) && (0 < dim3b))
                {
                    this.Dimensional2.BackColor = System.Drawing.Color.Red;
                    errFlg = true;
                    elmChkArr[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_2D_CONCENTENCY] = false;
                }
            }
            catch 
            {

            }

            //----------------------------------------------------------
            // ４つのパラメータの整合性検査結果を表示
            for (int i = 0; i < 4; ++i)
            {
                // One warning box is shown for each failed check, in the order 1D, 2D, 3D,
                // consistency; a single unparsable first box can therefore produce three boxes.
                if (!elmChkArr[i])
                {
                    string errMsg = string.Empty;
                    // Range failures name the offending dimension through the label text copied at
                    // the start.
                    if (((int)CELL_ARREY_NUM_CHECK_KIND.CHECK_1D == i) ||
                        ((int)CELL_ARREY_NUM_CHECK_KIND.CHECK_2D == i) ||
                        ((int)CELL_ARREY_NUM_CHECK_KIND.CHECK_3D == i))
                    {
                        // エラー説明だけの改行を入れる 
                        errMsg = TEXT_CELL_ARRAY_PARAM_TOO_LARGE +
                           "(" + labelTextArr[i] + ")" + "\r\n" +
                           TEXT_CELL_ARRAY_PARAM_ERR_MSG + "\r\n" + "\r\n" +
                           TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO;
                    }
                    else if ((int)CELL_ARREY_NUM_CHECK_KIND.CHECK_2D_CONCENTENCY == i)
                    {
                        // The consistency message uses no label; the fourth label slot is empty
                        // and unused.
                        errMsg = TEXT_CELL_ARRAY_PARAM_UNMATCH;
                    }
                    
                    // Each warning is modal, so the boxes appear one after another.
                    MessageBox.Show(errMsg,
                                    MGSBOX_TITLE_PARAMSET_CHECK,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }

            // True means at least one check failed; every caller in this class stops when it is
            // true.
            return errFlg;
        }


        /// <summary>
        /// 取消ボタンクリック時のイベント処理.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closing discards the working duplicate's edits, since nothing is written back; the
            // screen still receives ClosedForm.
            this.Close();
            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// 上流モデルボタンクリック時のイベント処理.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void UpperModel_Click(object sender, EventArgs e)
        {
            HySIdentifier csUpperPortID = null;
            HySIdentifier csLowerPortID = null;
            bool dataChangeFlg = false;     // データ変更状態フラグ
            bool newDataChangeFlg = false;  // 新規データ変更状態フラグ

            // グラフィック要素取得
            McGraphicsElement element = (McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement();
            // GetPortID returns the element's upstream and downstream port IDs by reference.
            element.GetPortID(ref csUpperPortID, ref csLowerPortID);

            // 上流側が受信端子の場合は何もしない
            if (element.GetPort(csUpperPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.HYM_RECEIVE)
            {
                // Returning here, before ParaSet_Check, means no validation warnings appear in
                // this case.
                return;
            }

            // 整合性のチェック
            if (this.ParaSet_Check())
            {
                // Invalid dimensions block the jump and the form stays open.
                return;
            }

            // データ変更があれば設定するか確認する
            if (ParaModify_Check(false, ref dataChangeFlg, ref newDataChangeFlg) &&
                MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The first ParaModify_Check only detects changes; after a Yes the same check runs
                // again with bSetFlg true to write them. A No leaves the edits unsaved, and the
                // jump and close still happen.
                ParaModify_Check(true, ref dataChangeFlg, ref newDataChangeFlg);
                if (newDataChangeFlg)
                {
                    ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
                }
                else if (dataChangeFlg)
                {
                    ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
                }
            }

            // 上流モデルのプロパティ表示要求
            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).JunctureModelPropertyDispReq(element.GetPort(csUpperPortID).GetParentElm());
            // The display request for the neighbouring element is sent before this form closes and
            // reports ClosedForm.
            this.Close();
            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// 下流モデルボタンクリック時のイベント処理.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void LowerModel_Click(object sender, EventArgs e)
        {
            HySIdentifier csUpperPortID = null;
            HySIdentifier csLowerPortID = null;
            bool dataChangeFlg = false;     // データ変更状態フラグ
            bool newDataChangeFlg = false;  // 新規データ変更状態フラグ

            // グラフィック要素取得
            McGraphicsElement element = (McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement();
            // Mirror of UpperModel_Click for the downstream port: a send terminal there ends the
            // click, otherwise the same validate, confirm-and-apply, jump and close sequence runs.
            element.GetPortID(ref csUpperPortID, ref csLowerPortID);

            // 下流側が送信端子の場合は何もしない
            if (element.GetPort(csLowerPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.HYM_SEND)
            {
                return;
            }

            // 整合性のチェック
            if (this.ParaSet_Check())
            {
                return;
            }

            // データ変更があれば設定するか確認する
            if (ParaModify_Check(false, ref dataChangeFlg, ref newDataChangeFlg) &&
                MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Second pass with bSetFlg true, reached only after the user agreed to apply.
                ParaModify_Check(true, ref dataChangeFlg, ref newDataChangeFlg);
                if (newDataChangeFlg)
                {
                    ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
                }
                else if (dataChangeFlg)
                {
                    ((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
                }
            }

            // 下流モデルのプロパティ表示要求
            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).JunctureModelPropertyDispReq(element.GetPort(csLowerPortID).GetParentElm());
            this.Close();
            ((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// 接続パラメータボタンクリック時のイベント処理.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void Connection_Click(object sender, EventArgs e)
        {

            //-------------------
            // 接続パラメータ画面の生成
            //-------------------
            McDotNetTranInfoCellPropertyConnectionForm mcDotNetTranInfoCellPropertyConnectionForm =
                new McDotNetTranInfoCellPropertyConnectionForm();
            // Owner ties the connection dialog to this form; it is shown modally below.
            mcDotNetTranInfoCellPropertyConnectionForm.Owner = this;
            mcDotNetTranInfoCellPropertyConnectionForm.TopMost = false;
            mcDotNetTranInfoCellPropertyConnectionForm.StartPosition = FormStartPosition.CenterScreen;
            // The dialog is given the working duplicate; its cell data getter is saved before the
            // dialog opens and restored on any non-OK result.
            mcDotNetTranInfoCellPropertyConnectionForm.SetModelPropertyInfo(m_csTempPropertyInfo);
            mcDotNetTranInfoCellPropertyConnectionForm.EditParameter();

            //-------------------
            // 接続パラメータ画面の表示
            //-------------------
            // 変更前のパラメータ保存
            HySCellDataGetter cellDataGetterOrgBuf = new HySCellDataGetter(m_csTempPropertyInfo.GetCellDataGetter());
            // ShowDialog blocks until the dialog closes; any result other than OK, including
            // closing it another way, restores the saved getter.
            DialogResult retDialog = mcDotNetTranInfoCellPropertyConnectionForm.ShowDialog();
            // OK marks the connection as modified, so ParaModify_Check reports a structural change
            // even if the getter ended up the same.
            if (retDialog  == DialogResult.OK)
            {
                // 変更することで、変更あることを示す 
                m_bConnectionModifyFlg = true;
            }
            // 変更前のパラメータに戻す
            else 
            {
                // 変更前のパラメータに戻す
                m_csTempPropertyInfo.SetCellDataGetter(cellDataGetterOrgBuf);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            mcDotNetTranInfoCellPropertyConnectionForm.Dispose();
        }

        /// <summary>
        /// [上遷移]にて
        /// 別の遷移の選択時の選択動作
        /// </summary>
        /// <param name="sender">型 ： object　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs　意味 ： イベントデータが渡される</param>
        private void UpperModelPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            //-------------------
            // 要素格納数取得
            //-------------------
            long dim1 = 0;
            long dim2 = 0;
            long dim3 = 0;
            long dim4 = 0;

            //-------------------
            // 要素格納数等文字列格納用変数宣言
            //-------------------
            string messageBuf = "";
            
            // Dimensions 2 and 3 start disabled and are re-enabled below only if the chosen
            // pattern has them; dimension 1 is left as it is.
            this.Dimensional2.Enabled = false;
            this.Dimensional3.Enabled = false;

            //--------------------------
            // 入遷移空白を選択した場合は調査しない
            //--------------------------
            if (0 == this.UpperModelPattern.SelectedIndex)
            {
                // The blank entry clears the upstream pattern ID and rebuilds the connection
                // getter, dropping any earlier connection mapping.
                this.UpperModelSelectPattern.Text = "";
                this.UpperModelSelectPattern.Enabled = false;

                // 接続用パラメータを初期化する
                m_csTempPropertyInfo.SetUpperConnectionPatternID(new HySID(""));
                ConnectionDataInitial();
            }
                    //-------------
            // それ以外はセル配列情報登録
            //-------------
            else
            {
                this.UpperModelSelectPattern.Enabled = true;

                // The selected name is matched back to a pattern using the same kind filter as
                // when the list was filled; the first match wins.
                if (m_csUpperElmSendTranDataPatternList != null)
                {
                    McTranInfoPattern transInfoPattern = null;
                    for (int i = 0; i < m_csUpperElmSendTranDataPatternList.GetCount(); i++)
                    {
                        transInfoPattern = (McTranInfoPattern)m_csUpperElmSendTranDataPatternList.GetData(i);
                        if (!transInfoPattern.GetTranDataKind().Equals(
                                ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetModelKind())
                            || UpperModelPattern.SelectedItem.ToString() != transInfoPattern.GetName().ToString())
                        {
                            continue;
                        }

                        //-------------
                        // セル配列次元取得
                        //-------------
                        transInfoPattern.GetDimension(ref dim1, ref dim2, ref dim3, ref dim4);

                        //-------------
                        // モデルエディターに表示される受信パターンの文言を作成
                        //-------------
                        messageBuf = (transInfoPattern.GetName().ToString() + "\r\n"
                            + transInfoPattern.GetTranDataKind().ToString() + "\r\n"
                            + "セル配列\r\n"
                            + "(１次元：" + dim1 + ")");
                        
                        // A zero dimension from GetDimension means the pattern lacks it, so the
                        // matching box stays disabled. Example: dimensions 4, 3, 0 enable only the
                        // second box.
                        if( dim2 != 0 )
                        {
                            messageBuf = messageBuf
                              + "\r\n"
                              + "(" + McDotNetViewerResources.PROPERTY_PATTERN_2D + dim2 +")";
                            this.Dimensional2.Enabled = true;
                        }

                        if( dim3 != 0 )
                        {
                            messageBuf = messageBuf
                              + "\r\n"
                              + "(" + McDotNetViewerResources.PROPERTY_PATTERN_3D + dim3 +")";
                            this.Dimensional3.Enabled = true;
                        }

                        // 変更前と変わるならば接続用パラメータを初期化する
                        if (!m_csTempPropertyInfo.GetUpperConnectionPatternID()
                            .Equals(transInfoPattern.GetPatternID()))
                        {
                            // Only a different pattern resets the connection data, so reselecting
                            // the current pattern keeps the mapping.
                            m_csTempPropertyInfo.SetUpperConnectionPatternID(transInfoPattern.GetPatternID());
                            // The new ID is stored before ConnectionDataInitial rebuilds the cell
                            // data getter from the duplicate.
                            ConnectionDataInitial();
                        }

                        //-------------
                        // モデルエディターに受信遷移パターンの文言を表示
                        //-------------
                        this.ShowConnectionParameter(m_csTempPropertyInfo, 0);

                        // Stop at the first matching pattern.
                        break;
                    }
                }
            }

            // Connection stays enabled only while both combo boxes hold a non-blank choice;
            // SelectedIndex -1 (no selection) also keeps it disabled.
            this.Connection.Enabled = false;

            // 入遷移と出遷移が選択されていたら。接続ボタンを有効にする。
            if( 0 < this.UpperModelPattern.SelectedIndex &&
                0 < this.LowerModelPattern.SelectedIndex) 
            {
                this.Connection.Enabled = true;
            }

        }

        /// <summary>
        /// [下遷移]にて
        /// 別の遷移の選択時の選択動作
        /// </summary>
        /// <param name="sender">型 ： object　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs　意味 ： イベントデータが渡される</param>
        private void LowerModelPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            long dim1 = 0;
            long dim2 = 0;
            long dim3 = 0;
            long dim4 = 0;
            string messageBuf = "";

                 //------------------
            // 下遷移空白を選択した場合は調査しない
            //------------------
            if (0 == this.LowerModelPattern.SelectedIndex)
            {
                // The blank entry clears the downstream pattern ID and rebuilds the connection
                // getter.
                this.LowerModelSelectPattern.Text = "";
                this.LowerModelSelectPattern.Enabled = false;

                // 接続用パラメータを初期化する
                m_csTempPropertyInfo.SetLowerConnectionPatternID(new HySID(""));
                ConnectionDataInitial();
            }
            //------------------
            // それ以外はセル配列情報登録
            //------------------
            else
            {
                this.LowerModelSelectPattern.Enabled = true;

                // 受信遷移情報を扱うパターンリスト情報があれば遷移名を検索する
                if (m_csLowerElmReceiveTranDataPatternList != null)
                {
                    McTranInfoPattern transInfoPattern = null;
                    for (int i = 0; i < m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
                    {
                        transInfoPattern = (McTranInfoPattern)m_csLowerElmReceiveTranDataPatternList.GetData(i);
                        // Same name-and-kind match as the upstream handler. Unlike it, this
                        // handler neither changes the dimension boxes nor refreshes the detail
                        // box.
                        if (!transInfoPattern.GetTranDataKind().Equals(
                                ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetModelKind())
                            || LowerModelPattern.SelectedItem.ToString() != transInfoPattern.GetName().ToString())
                        {
                            continue;
                        }

                        // Dimension情報の取得
                        transInfoPattern.GetDimension(ref dim1, ref dim2, ref dim3, ref dim4);

                        // 名称 + 単位形式　+ "\r\n"
                        messageBuf = (transInfoPattern.GetName().ToString() + "\r\n"
                            // 単位系 +　"\r\n"
                            + transInfoPattern.GetTranDataKind().ToString() + "\r\n"
                            + "セル配列\r\n"
                            + "(１次元：" + dim1 + ")");
                        
                        if( dim2 != 0 )
                        {
                            messageBuf = messageBuf
                              + "\r\n"
                              + "(" + McDotNetViewerResources.PROPERTY_PATTERN_2D + dim2 +")";
                        }

                        if( dim3 != 0 )
                        {
                            messageBuf = messageBuf
                              + "\r\n"
                              + "(" + McDotNetViewerResources.PROPERTY_PATTERN_3D + dim3 +")";
                        }

                        // 変更前と変わるならば接続用パラメータを初期化する
                        if (!m_csTempPropertyInfo.GetLowerConnectionPatternID()
                            .Equals(transInfoPattern.GetPatternID()))
                        {
                            // Only a different pattern resets the connection data.
                            m_csTempPropertyInfo.SetLowerConnectionPatternID(transInfoPattern.GetPatternID());
                            ConnectionDataInitial();
                        }

                        break;
                    }
                }
            }

            // Same enabling rule as the upstream handler, since either combo box can complete the
            // pair.
            this.Connection.Enabled = false;

            // 入遷移と出遷移が選択されていたら。接続ボタンを有効にする。
            if( 0 < this.UpperModelPattern.SelectedIndex &&
                0 < this.LowerModelPattern.SelectedIndex) 
            {
                this.Connection.Enabled = true;
            }

        }

        /// <summary>
        /// 接続パラメータ初期化(セル配列情報の初期化)
        /// </summary>
        private void ConnectionDataInitial()
        {
            // Rebuilds the working duplicate's cell data getter from scratch, sized by the receive
            // pattern's cell count.
            long receiveTransCellCount = 0;
            long sendTransCellCount = 0;

            // 初期化．-1はデフォルト値．
            long cellIdxDefaultVal = -1; 

            //---------------------
            // 配列要素数取得
            //---------------------
            if (null != m_csTempPropertyInfo.GetReceiveTranInfoPattern())
            {
                // The count is the number of cells in the receive pattern's cell characteristic.
                receiveTransCellCount = ((McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
            }
            else
            {
                // 受信情報が未設定な場合でも8要素の配列を作成する.
                receiveTransCellCount = 8;
            }

            // The new getter replaces the previous one, so any mapping made in the connection
            // dialog is dropped.
            m_csTempPropertyInfo.SetCellDataGetter(new HySCellDataGetter(receiveTransCellCount));

            // sendTransCellCount stays 0 when there is no send pattern.
            if (null != m_csTempPropertyInfo.GetSendTranInfoPattern())
            {
                sendTransCellCount = ((McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
            }

            // Positions from the send cell count up to the receive count get distinct negative
            // defaults -1, -2 and so on. Example: receive 5, send 3 sets positions 3 and 4 to -1
            // and -2; with a send count of 5 or more the loop does nothing.
            for (long i = sendTransCellCount; i < receiveTransCellCount; ++i )
            {
                m_csTempPropertyInfo.GetCellDataGetter().SetIdx( i, cellIdxDefaultVal );
                --cellIdxDefaultVal;
            }
        }        
        
        /// <summary>
        /// アクティブイベント.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void ActiveEvent(object sender, System.EventArgs e)
        {
            ((HySDotNetScreen)m_csScreen).NoticeActive();
         }

        /// <summary>
        /// 非アクティブイベント.
        /// </summary>
        /// <param name="sender">型 ： object
        /// 　意味 ： イベントを発生させるコントロールへの参照が渡される</param>
        /// <param name="e">型 ： EventArgs
        /// 　意味 ： イベントデータが渡される</param>
        private void DeActiveEvent(object sender, System.EventArgs e)
        {
            ((HySDotNetScreen)m_csScreen).NoticeDeActive();
        }

        /// <summary>
        /// Adds a window class style bit when the native window is created; the button handlers in
        /// this class each pair Close with ClosedForm.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the styles WinForms already sets are kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;    // Turn on CS_NOCLOSE
                return cp;
            }
        }

        /// <summary>
        /// ヘルプジャンプボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            // ヘルプ（指定ページ）
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0011,
                ((HySDotNetViewer)((HySDotNetScreen)this.m_csScreen).GetViewer()).GetMainForm().Parent);
        }

        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Standard designer disposal: the component container is released only on an explicit
            // Dispose, then the base form cleans up.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetTranInfoCellPropertyForm));
            this.ModelKindID = new System.Windows.Forms.TextBox();
            this.ModelKind = new System.Windows.Forms.TextBox();
            this.LabelModelKind = new System.Windows.Forms.Label();
            this.LabelModelKindID = new System.Windows.Forms.Label();
            this.ModelId = new System.Windows.Forms.TextBox();
            this.ModelName = new System.Windows.Forms.TextBox();
            this.LabelModelName = new System.Windows.Forms.Label();
            this.LabelModelId = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.Connection = new System.Windows.Forms.Button();
            this.LowerModelSelectPattern = new System.Windows.Forms.TextBox();
            this.UpperModelSelectPattern = new System.Windows.Forms.TextBox();
            this.LowerModelKind = new System.Windows.Forms.TextBox();
            this.LowerModelPattern = new System.Windows.Forms.ComboBox();
            this.UpperModelKind = new System.Windows.Forms.TextBox();
            this.UpperModelPattern = new System.Windows.Forms.ComboBox();
            this.LowerModel = new System.Windows.Forms.Button();
            this.UpperModel = new System.Windows.Forms.Button();
            this.LabelCellArray = new System.Windows.Forms.Label();
            this.Dimensional1 = new System.Windows.Forms.TextBox();
            this.LabelDimensional1 = new System.Windows.Forms.Label();
            this.LabelDimensional2 = new System.Windows.Forms.Label();
            this.Dimensional2 = new System.Windows.Forms.TextBox();
            this.LabelDimensional3 = new System.Windows.Forms.Label();
            this.Dimensional3 = new System.Windows.Forms.TextBox();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ModelKindID
            // 
            resources.ApplyResources(this.ModelKindID, "ModelKindID");
            this.ModelKindID.Name = "ModelKindID";
            this.ModelKindID.ReadOnly = true;
            this.ModelKindID.TabStop = false;
            // 
            // ModelKind
            // 
            resources.ApplyResources(this.ModelKind, "ModelKind");
            this.ModelKind.Name = "ModelKind";
            this.ModelKind.ReadOnly = true;
            this.ModelKind.TabStop = false;
            // 
            // LabelModelKind
            // 
            resources.ApplyResources(this.LabelModelKind, "LabelModelKind");
            this.LabelModelKind.Name = "LabelModelKind";
            // 
            // LabelModelKindID
            // 
            resources.ApplyResources(this.LabelModelKindID, "LabelModelKindID");
            this.LabelModelKindID.Name = "LabelModelKindID";
            // 
            // ModelId
            // 
            resources.ApplyResources(this.ModelId, "ModelId");
            this.ModelId.Name = "ModelId";
            this.ModelId.ReadOnly = true;
            this.ModelId.TabStop = false;
            // 
            // ModelName
            // 
            resources.ApplyResources(this.ModelName, "ModelName");
            this.ModelName.Name = "ModelName";
            this.ModelName.TabStop = false;
            // 
            // LabelModelName
            // 
            resources.ApplyResources(this.LabelModelName, "LabelModelName");
            this.LabelModelName.Name = "LabelModelName";
            // 
            // LabelModelId
            // 
            resources.ApplyResources(this.LabelModelId, "LabelModelId");
            this.LabelModelId.Name = "LabelModelId";
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // ParaSet
            // 
            resources.ApplyResources(this.ParaSet, "ParaSet");
            this.ParaSet.Name = "ParaSet";
            this.ParaSet.UseVisualStyleBackColor = true;
            this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
            // 
            // Connection
            // 
            resources.ApplyResources(this.Connection, "Connection");
            this.Connection.Name = "Connection";
            this.Connection.UseVisualStyleBackColor = true;
            this.Connection.Click += new System.EventHandler(this.Connection_Click);
            // 
            // LowerModelSelectPattern
            // 
            resources.ApplyResources(this.LowerModelSelectPattern, "LowerModelSelectPattern");
            this.LowerModelSelectPattern.Name = "LowerModelSelectPattern";
            this.LowerModelSelectPattern.ReadOnly = true;
            this.LowerModelSelectPattern.TabStop = false;
            // 
            // UpperModelSelectPattern
            // 
            resources.ApplyResources(this.UpperModelSelectPattern, "UpperModelSelectPattern");
            this.UpperModelSelectPattern.Name = "UpperModelSelectPattern";
            this.UpperModelSelectPattern.ReadOnly = true;
            this.UpperModelSelectPattern.TabStop = false;
            // 
            // LowerModelKind
            // 
            resources.ApplyResources(this.LowerModelKind, "LowerModelKind");
            this.LowerModelKind.Name = "LowerModelKind";
            this.LowerModelKind.ReadOnly = true;
            this.LowerModelKind.TabStop = false;
            // 
            // LowerModelPattern
            // 
            this.LowerModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LowerModelPattern.FormattingEnabled = true;
            resources.ApplyResources(this.LowerModelPattern, "LowerModelPattern");
            this.LowerModelPattern.Name = "LowerModelPattern";
            this.LowerModelPattern.SelectedIndexChanged += new System.EventHandler(this.LowerModelPattern_SelectedIndexChanged);
            // 
            // UpperModelKind
            // 
            resources.ApplyResources(this.UpperModelKind, "UpperModelKind");
            this.UpperModelKind.Name = "UpperModelKind";
            this.UpperModelKind.ReadOnly = true;
            this.UpperModelKind.TabStop = false;
            // 
            // UpperModelPattern
            // 
            this.UpperModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UpperModelPattern.FormattingEnabled = true;
            resources.ApplyResources(this.UpperModelPattern, "UpperModelPattern");
            this.UpperModelPattern.Name = "UpperModelPattern";
            this.UpperModelPattern.SelectedIndexChanged += new System.EventHandler(this.UpperModelPattern_SelectedIndexChanged);
            // 
            // LowerModel
            // 
            resources.ApplyResources(this.LowerModel, "LowerModel");
            this.LowerModel.Name = "LowerModel";
            this.LowerModel.UseVisualStyleBackColor = true;
            this.LowerModel.Click += new System.EventHandler(this.LowerModel_Click);
            // 
            // UpperModel
            // 
            resources.ApplyResources(this.UpperModel, "UpperModel");
            this.UpperModel.Name = "UpperModel";
            this.UpperModel.UseVisualStyleBackColor = true;
            this.UpperModel.Click += new System.EventHandler(this.UpperModel_Click);
            // 
            // LabelCellArray
            // 
            resources.ApplyResources(this.LabelCellArray, "LabelCellArray");
            this.LabelCellArray.Name = "LabelCellArray";
            // 
            // Dimensional1
            // 
            resources.ApplyResources(this.Dimensional1, "Dimensional1");
            this.Dimensional1.Name = "Dimensional1";
            this.Dimensional1.TabStop = false;
            // 
            // LabelDimensional1
            // 
            resources.ApplyResources(this.LabelDimensional1, "LabelDimensional1");
            this.LabelDimensional1.Name = "LabelDimensional1";
            // 
            // LabelDimensional2
            // 
            resources.ApplyResources(this.LabelDimensional2, "LabelDimensional2");
            this.LabelDimensional2.Name = "LabelDimensional2";
            // 
            // Dimensional2
            // 
            resources.ApplyResources(this.Dimensional2, "Dimensional2");
            this.Dimensional2.Name = "Dimensional2";
            this.Dimensional2.TabStop = false;
            // 
            // LabelDimensional3
            // 
            resources.ApplyResources(this.LabelDimensional3, "LabelDimensional3");
            this.LabelDimensional3.Name = "LabelDimensional3";
            // 
            // Dimensional3
            // 
            resources.ApplyResources(this.Dimensional3, "Dimensional3");
            this.Dimensional3.Name = "Dimensional3";
            this.Dimensional3.TabStop = false;
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // McDotNetTranInfoCellPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.LabelDimensional3);
            this.Controls.Add(this.Dimensional3);
            this.Controls.Add(this.LabelDimensional2);
            this.Controls.Add(this.Dimensional2);
            this.Controls.Add(this.LabelDimensional1);
            this.Controls.Add(this.Dimensional1);
            this.Controls.Add(this.LabelCellArray);
            this.Controls.Add(this.Connection);
            this.Controls.Add(this.LowerModelSelectPattern);
            this.Controls.Add(this.UpperModelSelectPattern);
            this.Controls.Add(this.LowerModelKind);
            this.Controls.Add(this.LowerModelPattern);
            this.Controls.Add(this.UpperModelKind);
            this.Controls.Add(this.UpperModelPattern);
            this.Controls.Add(this.LowerModel);
            this.Controls.Add(this.UpperModel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ParaSet);
            this.Controls.Add(this.ModelKindID);
            this.Controls.Add(this.ModelKind);
            this.Controls.Add(this.LabelModelKind);
            this.Controls.Add(this.LabelModelKindID);
            this.Controls.Add(this.ModelId);
            this.Controls.Add(this.ModelName);
            this.Controls.Add(this.LabelModelName);
            this.Controls.Add(this.LabelModelId);
            this.MaximizeBox = false;
            this.Name = "McDotNetTranInfoCellPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new System.EventHandler(this.ActiveEvent);
            this.Deactivate += new System.EventHandler(this.DeActiveEvent);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
