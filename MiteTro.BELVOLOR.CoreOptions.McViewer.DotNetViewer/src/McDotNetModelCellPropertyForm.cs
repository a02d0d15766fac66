/*
 * Shows and edits the properties of one cell model element: its name, ID, model kind and factory
 * ID, plus its input and output connections, three rows at a time per panel. SetModelPropertyInfo
 * and SetModelInitialInfo keep the caller's objects as a baseline and make working copies, and the
 * detail dialog and the port dialog edit only those copies. ParaModify_Check compares the copies
 * with the baselines and, when called with true, installs the copies, the new name and the edited
 * port data in the element the screen is displaying. The Set button, the Cancel button and the
 * connection context menus each close the form and then call ClosedForm on the owning screen. The
 * title-bar close button is disabled, so the form is left through these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer {
  /// <summary>
  /// モデルプロパティ設定画面クラス
  /// </summary>
  public class McDotNetModelCellPropertyForm : HySDotNetForm,
                                      McModelPropertyFormIF {

    #region 定数定義

    /// <summary> メッセージボックスタイトル </summary>
    private static readonly string MSGBOX_TITLE
                     = McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT");
    /// <summary> データ更新問い合わせメッセージ文 </summary>
    private static readonly string MSG_DATA_SET
                     = McMessage.GetString("MC_MSG_QUESTION_CONFILM_DATA_SETUP");

    /// <summary> 閉じるボタン無効化クラススタイル </summary>
    private const int CS_NOCLOSE = 0x200;

    #endregion

    #region メンバ変数定義


    /// <summary> プロパティ情報 </summary>
    private McCellModelPropertyInfo m_csPropertyInfo;

    /// <summary> シミュレーション開始時のプロパティ情報 </summary>
    private McInitialInfo m_csInitialInfo;

    /// <summary> モデル名 </summary>
    protected HySString m_csElementName;

    /// <summary> プロパティ情報(移し替え用) </summary>
    private McCellModelPropertyInfo m_csTempPropertyInfo;

    /// <summary> シミュレーション開始時のプロパティ情報(移し替え用) </summary>
    private McInitialInfo m_csTempInitialInfo;

    /// <summary> プロパティ詳細設定画面インスタンス </summary>
    private McDotNetModelCellPropertyDetailBaseForm m_csPropertyDetailForm;

    /// <summary> 詳細設定更新フラグ </summary>
    protected Boolean m_bDetailModifyFlg;

    /// <summary> ポート設定更新フラグ </summary>
    protected Boolean m_bPortDetailModifyFlg;

    /// <summary> ポート設定更新リスト </summary>
    private List<HySID> m_bPortDetailModifyIDList;

    #endregion

    #region 初期化、終了化

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public McDotNetModelCellPropertyForm() {

      // Only builds the designer controls. The data fields stay null until SetModelPropertyInfo,
      // SetModelInitialInfo and SetElementName run, and EditParameter and ParaModify_Check
      // dereference them, so those setters have to be called first.
      InitializeComponent();
    }

    /// <summary>
    /// プロパティ情報セット関数
    /// </summary>
    /// <param name="csInfo">プロパティ情報</param>
    public void SetModelPropertyInfo(McPropertyInfoRoot csInfo) {

      // The caller's object is kept as the baseline that ParaModify_Check compares against, and on
      // commit it receives the edited port data. The cast requires a McCellModelPropertyInfo.
      m_csPropertyInfo = (McCellModelPropertyInfo)csInfo;

      // The duplicate is the working copy. It is handed to the detail dialog and read by
      // PortProperty_Click, so edits stay here until the user confirms.
      m_csTempPropertyInfo = (McCellModelPropertyInfo)
                                HySDataDuplicate.DupliCateData(m_csPropertyInfo);

      // Each connection list is duplicated separately and set onto the working copy, so the copy
      // holds its own list objects. ParaModify_Check matches output entries between the two lists
      // by position, so both lists must keep the same order.
      if (m_csPropertyInfo.GetInputConnectionInfoList() != null) {
        m_csTempPropertyInfo.SetInputConnectionInfoList(
          (HySDataLinkedList)HySDataDuplicate.DupliCateData(m_csPropertyInfo.GetInputConnectionInfoList()));
      }
      if (m_csPropertyInfo.GetOutputConnectionInfoList() != null) {
        m_csTempPropertyInfo.SetOutputConnectionInfoList(
          (HySDataLinkedList)HySDataDuplicate.DupliCateData(m_csPropertyInfo.GetOutputConnectionInfoList()));
      }
    }

    /// <summary>
    /// シミュレーション開始時プロパティ情報セット関数
    /// </summary>
    /// <param name="csInfo">プロパティ情報</param>
    public void SetModelInitialInfo(McPropertyInfoRoot csInfo) {

      // Follows the same pattern as the property info: the original is the baseline, and the Clone
      // is the working copy that the detail dialog edits and that ParaModify_Check may install on
      // the element.
      m_csInitialInfo = (McInitialInfo)csInfo;

      m_csTempInitialInfo = (McInitialInfo)m_csInitialInfo.Clone();
    }

    /// <summary>
    /// 要素名情報セット関数
    /// </summary>
    /// <param name="csElementName">要素名情報</param>
    public void SetElementName(HySString csElementName) {
      // Stored as given. ParaModify_Check compares the ModelName text box with this value to
      // detect a rename.
      m_csElementName = csElementName;
    }
    #endregion

    #region public関数

    /// <summary>
    /// パラメータ編集処理
    /// </summary>
    public void EditParameter() {

      //モデル名
      ModelName.Text = m_csElementName.ToString();

      // ID, model kind and factory ID each show an empty text box when the source value is null.
      if (m_csPropertyInfo != null) {
        //モデルID
        if (m_csPropertyInfo.GetID() == null) {
          ModelId.Text = "";
        }
        else {
          ModelId.Text = m_csPropertyInfo.GetID().ToString();
        }

        //モデル種
        if (m_csPropertyInfo.GetModelName() == null) {
          ModelKind.Text = "";
        } else {
          ModelKind.Text = m_csPropertyInfo.GetModelName().ToString();
        }

        //工場ID
        if (m_csPropertyInfo.GetFactoryID() == null) {
          ModelKindID.Text = "";
        }
        else {
          ModelKindID.Text = m_csPropertyInfo.GetFactoryID().ToString();
        }
      }

      // Each scroll bar's value is the connection number shown in the top row. Maximum is the
      // connection count minus one, and the designer sets LargeChange to 3, so WinForms lets the
      // value reach only Maximum minus 2. For example, with 5 inputs Maximum is 4 and the value
      // runs from 0 to 2, showing rows 0-2 through 2-4. With no connections Maximum stays 0.
      ReceiveDataScrollBar.Minimum = 0;
      if (m_csPropertyInfo.GetInputConnectionNumber() != 0) {
        ReceiveDataScrollBar.Maximum
                            = (int)m_csPropertyInfo.GetInputConnectionNumber() - 1;
      }
      else {
        ReceiveDataScrollBar.Maximum = 0;
      }
      // Setting Value raises ValueChanged only when the value actually changes, so the receive
      // rows are redrawn explicitly with kind 5 right after.
      ReceiveDataScrollBar.Value = 0;
      ButtonStatusSet(5, 0, false);

      SendDataScrollBar.Minimum = 0;
      if (m_csPropertyInfo.GetOutputConnectionNumber() != 0) {
        SendDataScrollBar.Maximum
                            = (int)m_csPropertyInfo.GetOutputConnectionNumber() - 1;
      }
      else {
        SendDataScrollBar.Maximum = 0;
      }
      SendDataScrollBar.Value = 0;
      // Kind 6 fills the three send rows from the output list in the same way.
      ButtonStatusSet(6, 0, false);
    }

    /// <summary>
    /// ボタンステータスセット処理
    /// </summary>
    /// <param name="iKind">ボタン種</param>
    /// <param name="iButtonNo">ボタン番号</param>
    /// <param name="bSetValue">表示フラグ</param>
    private void ButtonStatusSet(int iKind, int iButtonNo, Boolean bSetValue) {

      // Each row is addressed through parallel arrays: position 0 to 2 of every array is one row
      // of the receive or send panel. For kinds 1 to 4, iButtonNo must therefore be 0, 1 or 2.
      // Kinds 5 and 6 ignore both iButtonNo and bSetValue.
      Button[] cReceiveTranButton 
                                    = { ReceiveTranProperty1, 
                                        ReceiveTranProperty2, 
                                        ReceiveTranProperty3 };
      Button[] cReceivePortButton = { ReceivePortProperty1,
                                      ReceivePortProperty2,
                                      ReceivePortProperty3 };
      Label[] cReceiveIndexLabel = { LabelReceiveIndex1,
                                     LabelReceiveIndex2,
                                     LabelReceiveIndex3 };
      Label[] cReceiveLineLabel = { LabelReceiveLine1,
                                     LabelReceiveLine2,
                                     LabelReceiveLine3 };

      Button[] cSendTranButton = { SendTranProperty1, 
                                   SendTranProperty2, 
                                   SendTranProperty3 };
      Button[] cSendPortButton = { SendPortProperty1,
                                   SendPortProperty2,
                                   SendPortProperty3 };
      Label[] cSendIndexLabel = { LabelSendIndex1,
                                  LabelSendIndex2,
                                  LabelSendIndex3 };
      Label[] cSendLineLabel = { LabelSendLine1,
                                  LabelSendLine2,
                                  LabelSendLine3 };

      String sDispStr = null;
      String sTranList = "";

      McModelInfo cModelInfo = null;
      McCellArrayTranInfoPropertyInfo cPropertyInfo = null;
      McTranInfoPattern cTranInfoPattern = null;

      Int64 i64No = 0;


      // Kinds 1 to 4 switch Visible or Enabled on the four controls of a single row. Kinds 5 and 6
      // rebuild all three rows of one panel by calling back into kinds 1 to 4.
      if (iKind == 1) {
        //受取信号系統表示
        cReceiveTranButton[iButtonNo].Visible = bSetValue;
        cReceivePortButton[iButtonNo].Visible = bSetValue;
        cReceiveIndexLabel[iButtonNo].Visible = bSetValue;
        cReceiveLineLabel[iButtonNo].Visible = bSetValue;
      }
      else if (iKind == 2) {
        //受取信号系統活性
        cReceiveTranButton[iButtonNo].Enabled = bSetValue;
        cReceivePortButton[iButtonNo].Enabled = bSetValue;
        cReceiveIndexLabel[iButtonNo].Enabled = bSetValue;
        cReceiveLineLabel[iButtonNo].Enabled = bSetValue;
      }
      else if (iKind == 3) {
        //送出信号系統表示
        cSendTranButton[iButtonNo].Visible = bSetValue;
        cSendPortButton[iButtonNo].Visible = bSetValue;
        cSendIndexLabel[iButtonNo].Visible = bSetValue;
        cSendLineLabel[iButtonNo].Visible = bSetValue;
      }
      else if (iKind == 4) {
        //送出信号系統活性
        cSendTranButton[iButtonNo].Enabled = bSetValue;
        cSendPortButton[iButtonNo].Enabled = bSetValue;
        cSendIndexLabel[iButtonNo].Enabled = bSetValue;
        cSendLineLabel[iButtonNo].Enabled = bSetValue;
      }
      else if (iKind == 5) {
        //受容器１表示
        for (Int64 i64Count = 0; i64Count < 3; i64Count++) {
          // Row i64Count shows connection number i64Count plus the scroll value, and it is hidden
          // once that number reaches the connection count. For example, with 4 inputs and a value
          // of 2, rows 0 and 1 show connections 2 and 3 and row 2 is hidden.
          if (m_csPropertyInfo.GetInputConnectionNumber()
              > i64Count + ReceiveDataScrollBar.Value) {
            HySDataLinkedList iLinkList
                              = m_csPropertyInfo.GetInputConnectionInfoList();

            ButtonStatusSet(1, (int)i64Count, true);

            i64No = i64Count + ReceiveDataScrollBar.Value;

            // TranProperty_Click and ToolStripMenuItem_Click parse this label text back into a
            // list position with Int64.Parse, so it has to stay a plain decimal number.
            cReceiveIndexLabel[i64Count].Text = i64No.ToString();
            cModelInfo = (McModelInfo)iLinkList.GetData(i64Count + ReceiveDataScrollBar.Value);

            // An empty model kind string marks a connection whose model is not set up. Its row
            // stays visible but disabled and shows the unestablished text in red.
            if (cModelInfo.GetModelKind().ToString() != string.Empty) {

              ButtonStatusSet(2, (int)i64Count, true);

              // When the user name is null, the first line is a full-width space, so the button
              // text still has two lines.
              sDispStr = "　";
              if (cModelInfo.GetUserName() != null) {
                sDispStr = cModelInfo.GetUserName().ToString();
              }
              // The second line is a status. It is the receive pattern's name in black when a
              // pattern is set, the non-pattern text in red when the property info has no receive
              // pattern, and the unclear-property text in red when the property info is not a
              // McCellArrayTranInfoPropertyInfo.
              cPropertyInfo = cModelInfo.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
              if (cPropertyInfo != null) {
                sTranList = CoreOptions.McViewer.DotNetViewer.Properties
                                          .McDotNetViewerResources.PROPERTY_TANGENT_NON_PATTERN;
                cReceiveTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
                cTranInfoPattern = (McTranInfoPattern)cPropertyInfo.GetReceiveTranInfoPattern();
                if (cTranInfoPattern != null) {                                  
                  sTranList = cTranInfoPattern.GetName().ToString();
                  cReceiveTranButton[i64Count].ForeColor = System.Drawing.Color.Black;
                }
              }
              else {
                sTranList = CoreOptions.McViewer.DotNetViewer.Properties.
                                          McDotNetViewerResources.PROPERTY_TANGENT_UNCLEAR_PROPERTY;
                cReceiveTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
              }
              cReceiveTranButton[i64Count].Text = sDispStr + "\r\n" + sTranList;
            }
            else {
              ButtonStatusSet(2, (int)i64Count, false);

              sTranList = CoreOptions.McViewer.DotNetViewer.Properties.
                                          McDotNetViewerResources.PROPERTY_TANGENT_MODEL_UNESTABLISHED;
              cReceiveTranButton[i64Count].Text = sTranList;
              cReceiveTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
            }
          }
          else {
            ButtonStatusSet(1, (int)i64Count, false);
          }
        }
      }
      else if (iKind == 6) {
        //送出器１表示
        for (Int64 i64Count = 0; i64Count < 3; i64Count++) {
          // Mirrors the receive branch, using the output list, the send scroll bar, the send row
          // controls and the send pattern.
          if (m_csPropertyInfo.GetOutputConnectionNumber()
              > i64Count + SendDataScrollBar.Value){
            HySDataLinkedList oLinkList
                              = m_csPropertyInfo.GetOutputConnectionInfoList();

            ButtonStatusSet(3, (int)i64Count, true);

            i64No = i64Count + SendDataScrollBar.Value;

            cSendIndexLabel[i64Count].Text = i64No.ToString();
            cModelInfo = (McModelInfo)oLinkList.GetData(i64Count + SendDataScrollBar.Value);

            if (cModelInfo.GetModelKind().ToString() != string.Empty) {

              ButtonStatusSet(4, (int)i64Count, true);

              sDispStr = "　";
              if (cModelInfo.GetUserName() != null) {
                sDispStr = cModelInfo.GetUserName().ToString();
              }
              cPropertyInfo = cModelInfo.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
              if (cPropertyInfo != null) {
                sTranList = CoreOptions.McViewer.DotNetViewer.Properties
                                          .McDotNetViewerResources.PROPERTY_TANGENT_NON_PATTERN;
                cSendTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
                cTranInfoPattern = (McTranInfoPattern)cPropertyInfo.GetSendTranInfoPattern();
                if (cTranInfoPattern != null) {               
                  sTranList = cTranInfoPattern.GetName().ToString();
                  cSendTranButton[i64Count].ForeColor = System.Drawing.Color.Black;
                }
              }
              else {
                sTranList = CoreOptions.McViewer.DotNetViewer.Properties.
                                          McDotNetViewerResources.PROPERTY_TANGENT_UNCLEAR_PROPERTY;
                cSendTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
              }
              cSendTranButton[i64Count].Text = sDispStr + "\r\n" + sTranList;
            }
            else {
              ButtonStatusSet(4, (int)i64Count, false);

              sTranList = CoreOptions.McViewer.DotNetViewer.Properties.
                                          McDotNetViewerResources.PROPERTY_TANGENT_MODEL_UNESTABLISHED;
              cSendTranButton[i64Count].Text = sTranList;
              cSendTranButton[i64Count].ForeColor = System.Drawing.Color.Red;
            }
          }
          else {
            ButtonStatusSet(3, (int)i64Count, false);
          }
        }
      }
    }

    /// <summary>
    /// 受容器データバー移動時イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReceiveDataScrollBar_ValueChanged(object sender, EventArgs e) {
      // Moving the bar only redraws the rows. The new value becomes the offset used for the index
      // labels and list lookups, and no data is changed.
      ButtonStatusSet(5, 0, false);
    }

    /// <summary>
    /// 送出器データバー移動時イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SendDataScrollBar_ValueChanged(object sender, EventArgs e) {
      // Redraws the send rows for the new offset, as the receive handler does for its panel.
      ButtonStatusSet(6, 0, false);
    }

    /// <summary>
    /// 信号系統ボタンクリック時
    /// </summary>
    private void TranProperty_Click(object sender, EventArgs e) {

      // The six buttons and six index labels share positions, so the slot of the clicked button
      // gives the label that holds its connection number. Slots 0 to 2 read the input list and
      // slots 3 to 5 read the output list, both from the original property info.
      Button[] csButton = { ReceiveTranProperty1,
                            ReceiveTranProperty2,
                            ReceiveTranProperty3,
                            SendTranProperty1,
                            SendTranProperty2,
                            SendTranProperty3 };
      Label[] csLabel = { LabelReceiveIndex1,
                          LabelReceiveIndex2,
                          LabelReceiveIndex3,
                          LabelSendIndex1,
                          LabelSendIndex2,
                          LabelSendIndex3 };

      Int64 i64No = 0;
      McModelInfo cModelInfo = null;

      for (int iCount = 0; iCount < 6; iCount++) {
        if (((Button)sender).Name == csButton[iCount].Name){
          // ButtonStatusSet fills a row's index label before the row can be shown, so this parse
          // reads the connection number written there.
          i64No = Int64.Parse(csLabel[iCount].Text);

          if (iCount < 3) {
            cModelInfo 
                = (McModelInfo)m_csPropertyInfo
                                    .GetInputConnectionInfoList().GetData(i64No);
          }
          else {
            cModelInfo 
                = (McModelInfo)m_csPropertyInfo
                                    .GetOutputConnectionInfoList().GetData(i64No);
          }
        }
      }
      // When no button matches, cModelInfo stays null and nothing happens.
      if (cModelInfo == null) {
        return;
      }

      // Whatever the model kind, the owning screen is asked to select and display the connected
      // element, identified by its element ID.
      if (cModelInfo.GetModelKind() 
                         == McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL
          ||cModelInfo.GetModelKind() 
                         == McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL
          ||cModelInfo.GetModelKind() 
                         == McTranInfoDefine.MUTUAL_D2_TRAN_SERIAL
          ||cModelInfo.GetModelKind() 
                         == McTranInfoDefine.MUTUAL_D3_TRAN_SERIAL) {

        ((McDotNetModelCellPropertyScreenBase)m_csScreen).
                                      JunctureElementSelectDispReq(cModelInfo.GetElementID());
      }
      else {
          ((McDotNetModelCellPropertyScreenBase)m_csScreen).
                                      JunctureElementSelectDispReq(cModelInfo.GetElementID());
      }
    }

    /// <summary>
    /// 信号系統EDIT設定処理
    /// </summary>
    private void ToolStripMenuItem_Click(object sender, EventArgs e) {
      // Each context menu item maps to a row the same way the tran buttons do in
      // TranProperty_Click, through the index label at the same position.
      ToolStripMenuItem[] csButton = { ReceiveTran1ToolStripMenuItem,
                                       ReceiveTran2ToolStripMenuItem,
                                       ReceiveTran3ToolStripMenuItem,
                                       SendTran1ToolStripMenuItem,
                                       SendTran2ToolStripMenuItem,
                                       SendTran3ToolStripMenuItem };
      Label[] csLabel = { LabelReceiveIndex1,
                          LabelReceiveIndex2,
                          LabelReceiveIndex3,
                          LabelSendIndex1,
                          LabelSendIndex2,
                          LabelSendIndex3 };

      Int64 i64No = 0;
      McModelInfo cModelInfo = null;


      //先に画面内容を反映
      Boolean bChangeFlg = false;
      Boolean bPortFlg = false;
      // This first call passes false, so it only detects differences and writes nothing. The user
      // is asked before anything is committed, because this handler ends by closing the form.
      if (ParaModify_Check(false, ref bPortFlg, ref bChangeFlg)) {
        DialogResult result = MessageBox.Show(
                                  MSG_DATA_SET,
                                  MSGBOX_TITLE,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
        if (result == DialogResult.Yes) {
          // This second call passes true and writes the working copies and the name into the
          // element. ParaModify_Check's first ref parameter receives value and name differences
          // and its second receives detail-dialog or port edits. Here, then, bChangeFlg holds the
          // detail/port result and leads to PropertyInfoSet, while bPortFlg holds the value/name
          // result and leads only to ReqPropertyInfoSetEvent.
          ParaModify_Check(true, ref bPortFlg, ref bChangeFlg);
          if (bChangeFlg) {
            ((McDotNetModelCellPropertyScreenBase)m_csScreen).PropertyInfoSet(true);
          }
          else if (bPortFlg) {
            ((McDotNetModelCellPropertyScreenBase)m_csScreen).ReqPropertyInfoSetEvent();
          }
        }
      }

      for (int iCount = 0; iCount < 6; iCount++) {
        if (((ToolStripMenuItem)sender).Name == csButton[iCount].Name) {
          i64No = Int64.Parse(csLabel[iCount].Text);

          if (iCount < 3) {
            cModelInfo
                = (McModelInfo)m_csPropertyInfo
                                    .GetInputConnectionInfoList().GetData(i64No);
          }
          else {
            cModelInfo
                = (McModelInfo)m_csPropertyInfo
                                    .GetOutputConnectionInfoList().GetData(i64No);
          }
        }
      }

      // If the user answers No, nothing is committed, but once a connection is found the form
      // still closes without writing its working copies back.
      if (cModelInfo == null) {
        return;
      }
      ((McDotNetModelCellPropertyScreenBase)m_csScreen).
                                JunctureModelPropertyDispReq(cModelInfo.GetElementID());

      // The form is closed first and ClosedForm is called after it, the same order ParaSet_Click
      // and Cancel_Click use.
      this.Close();
      ((McDotNetModelCellPropertyScreenBase)m_csScreen).ClosedForm();
    }

    /// <summary>
    /// 詳細設定ダイアログ起動処理
    /// </summary>
    private void DetailSet_Click(object sender, EventArgs e) {
      // The detail dialog is created on the first click and reused afterwards, so later clicks
      // reopen the same instance. It is kept so that ParaSet_Click or Cancel_Click can call
      // FinalOK or FinalCancel on it, and Dispose releases it with this form.
      if (m_csPropertyDetailForm == null) {
        m_csPropertyDetailForm = null;

        try {
          //詳細設定画面のインスタンス生成
          m_csPropertyDetailForm
                = ((McDotNetModelCellPropertyScreenBase)m_csScreen).CreatePropertyDetailForm();
          if (m_csPropertyDetailForm != null) {
            //自インスタンスを親画面に設定
            m_csPropertyDetailForm.SetScreen(m_csScreen);
          }
        }
        catch (Exception exception) {
          //個々に指定しているエラー詳細メッセージ
          String sMessage = McDotNetViewerResources.STATEMENT_PROP_DATAIL_FORM
                            + McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                            + McDotNetViewerResources.STATEMENT_IN_CLASS
                            + "(" + m_csScreen.ToString() + ") :: "
                            + exception.Message;

          //エラーログ出力
          HySLog
          .LogOut(HySLog.ONLINE,
                  "McDotNetModelCellPropertyForm::DetailSet_Click", sMessage);

          // Every failure path in this method writes to both the online log and the debug log,
          // shows a message box, and drops the reference, so the next click starts again from
          // creation.
          sMessage = McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                     + "(" + m_csScreen.ToString() + ") :: "
                     + exception.Message;
          McLog.DebugOut(McLog.SYSTEM,
                           "PropertyDetailForm",
                           sMessage);

          //エラーメッセージ表示
          System.Windows.Forms.MessageBox.Show("Abnormal End in PropertyDetailScreen("
                                               + exception.Message + ")");
          m_csPropertyDetailForm = null;

          return;
        }

        // The screen's factory may return null; the method then returns without showing anything.
        if (m_csPropertyDetailForm == null) {
          return;
        }

        // The dialog gets the working copies through its Set methods and the originals through its
        // SetOriginal methods.
        try {
          //プロパティ情報を設定
          m_csPropertyDetailForm.SetModelPropertyInfo(
                                                   m_csTempPropertyInfo);
          //初期化属性を設定
          m_csPropertyDetailForm.SetModelInitialInfo(
                                                   m_csTempInitialInfo);

          //工場出荷時のプロパティ情報を設定
          m_csPropertyDetailForm.SetOriginalModelPropertyInfo(
                                                   m_csPropertyInfo);
          //工場出荷時の初期化属性を設定
          m_csPropertyDetailForm.SetOriginalModelInitialInfo(
                                                   m_csInitialInfo);

          //中央に表示するためのパラメータです
          m_csPropertyDetailForm.StartPosition
                                      = FormStartPosition.CenterScreen;
          //親フォームをモデル設定フォームに変更
          m_csPropertyDetailForm.Owner = this;
          //最前面にはしない
          m_csPropertyDetailForm.TopMost = false;
        }
        catch (Exception exception) {
          //個々に指定しているエラー詳細メッセージ
          String message = McDotNetViewerResources.STATEMENT_PROP_DATAIL_FORM
                           + McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                           + McDotNetViewerResources.STATEMENT_IN_CLASS
                           + "(" + m_csScreen.ToString() + ") :: "
                           + exception.Message;
          //エラーログ出力
          HySLog
          .LogOut(HySLog.ONLINE,
                  "McDotNetModelCellPropertyForm::DetailSet_Click", message);

          message = McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                    + "(" + m_csPropertyDetailForm.ToString() + ") :: "
                    + exception.Message;
          McLog.DebugOut(McLog.SYSTEM,
                           "PropertyDetailForm",
                           message);

          //エラーメッセージ表示
          System.Windows.Forms.MessageBox.Show("Abnormal End in PropertyDetailScreen("
                                               + exception.Message + ")",
                                               MSGBOX_TITLE,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);
          m_csPropertyDetailForm = null;

          return;
        }
      }

      // EditParameter is called before every ShowDialog, but only when the dialog implements
      // McModelCellPropertyDetailFormIF.
      try {
        if (m_csPropertyDetailForm is McModelCellPropertyDetailFormIF) {
          ((McModelCellPropertyDetailFormIF)m_csPropertyDetailForm).EditParameter();
        }

        if (m_csPropertyDetailForm.ShowDialog() == DialogResult.OK) {
          // OK marks the detail edit for ParaModify_Check, which reports it through its second ref
          // parameter. It also makes the working copy the dialog's new original, so a later
          // opening uses the values just accepted as its reference.
          m_bDetailModifyFlg = true;
          m_csPropertyDetailForm.SetOriginalModelPropertyInfo(m_csTempPropertyInfo);
        }

      }
      catch (Exception exception) {
        //個々に指定しているエラー詳細メッセージ
        String sMessage = McDotNetViewerResources.STATEMENT_PROP_DATAIL_FORM
                          + McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                          + McDotNetViewerResources.STATEMENT_IN_CLASS
                          + "(" + m_csPropertyDetailForm.ToString() + ") :: "
                          + exception.Message;

        //エラーログ出力
        HySLog
        .LogOut(HySLog.ONLINE,
                "McDotNetModelCellPropertyForm::DetailSet_Click", sMessage);

        sMessage = McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH
                   + "(" + m_csPropertyDetailForm.ToString() + ") :: "
                   + exception.Message;
        McLog.DebugOut(McLog.SYSTEM,
                         "PropertyDetailForm",
                         sMessage);

        //エラーメッセージ表示
        System.Windows.Forms.MessageBox.Show("Abnormal End in PropertyDetailScreen("
                                             + exception.Message + ")",
                                             MSGBOX_TITLE,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);
        // The reference is dropped, so the next click tries to create the dialog again.
        m_csPropertyDetailForm = null;
      }
    }

    /// <summary>
    /// 照合プロパティ詳細設定ダイアログ起動処理
    /// </summary>
    private void PortProperty_Click(object sender, EventArgs e) {

      // Only the three send rows are searched. A click from any other button finds no match and
      // returns at the null check. The entry comes from the working copy's output list, so its
      // edits stay out of the original until ParaModify_Check commits them.
      Button[] csButton = { SendPortProperty1,
                            SendPortProperty2,
                            SendPortProperty3 };
      Label[] csLabel = { LabelSendIndex1,
                          LabelSendIndex2,
                          LabelSendIndex3 };

      Int64 i64No = 0;
      McModelInfo cModelInfo = null;

      for (int iCount = 0; iCount < 3; iCount++) {
        if (((Button)sender).Name == csButton[iCount].Name) {
          i64No = Int64.Parse(csLabel[iCount].Text);

          cModelInfo
              = (McModelInfo)m_csTempPropertyInfo
                                  .GetOutputConnectionInfoList().GetData(i64No);
        }
      }
      if (cModelInfo == null) {
        return;
      }

      // Created on first use, this list holds the element IDs of connections whose port data has
      // changed.
      if (m_bPortDetailModifyIDList == null) {
        m_bPortDetailModifyIDList = new List<HySID>();
      }
      
      // A new port dialog is built on every click and disposed at the end, unlike the detail
      // dialog, which is reused.
      McDotNetModelCellPropertyPortDetailForm cPropertyPortDetailForm
          = new McDotNetModelCellPropertyPortDetailForm();

      //画面を設定
      cPropertyPortDetailForm.SetCellPropertyScreen
                                  (m_csScreen as McDotNetModelCellPropertyScreenBase);

      //中央に表示するためのパラメータです
      cPropertyPortDetailForm.StartPosition
                                  = FormStartPosition.CenterScreen;
      //親フォームをモデル設定フォームに変更
      cPropertyPortDetailForm.Owner = this;
      //最前面にはしない
      cPropertyPortDetailForm.TopMost = false;

      // The file name starts empty. The connection's current XML file name is used only when both
      // its cell ID data and that file name are non-null. The cast assumes the connection's
      // property info is a McCellArrayTranInfoPropertyInfo.
      HySString sFileName = new HySString();
      if ((((McCellArrayTranInfoPropertyInfo)cModelInfo.GetPropertyInfo()).GetCellIDMngData() != null)
          && (((McCellArrayTranInfoPropertyInfo)cModelInfo.GetPropertyInfo()).GetCellIDMngData().GetXmlFileName() != null)) {
        sFileName = ((McCellArrayTranInfoPropertyInfo)cModelInfo.GetPropertyInfo()).GetCellIDMngData().GetXmlFileName();
      }

      cPropertyPortDetailForm.SetXmlFileName(sFileName);

      if (cPropertyPortDetailForm.ShowDialog() == DialogResult.OK) {
        // After OK, the cell ID data is rebuilt from disk. The path is the project group
        // directory, then a backslash, then the file name. The model-kind attribute of the first
        // cell-manage-table node picks the implementation through the factory.
        HySString sXmlFileBasePath = ((McDotNetModelCellPropertyScreenBase)m_csScreen).GetProjectGroupDirectory()
                                      + new HySString("\\");

                                      McCellIDMngIF cCellMangeTableNode = McCellIDMngrFactory.
                                                                      CreateCellIDManageData(
                                                                        new HySObjectKind(
                                                                            new HySXmlReader(sXmlFileBasePath
                                                                                            + sFileName)
                                                                                            .GetRootNode().GetChildNodeListByTagName(
                                                                                                            McDefine.xml_TRAN_CELL_MANAGE_TABLE)
                                                                                            .GetNode(0)
                                                                                            .GetAttribute(McDefine.xml_MODELKIND)
                                                                                            )
                                                                                        );
        // The file name and base path are set before XmlFileRead is called, and the result
        // replaces the cell ID data in the working copy's property info.
        cCellMangeTableNode.SetXmlFileName(sFileName);
        cCellMangeTableNode.SetXmlFileBasePath(sXmlFileBasePath);
        cCellMangeTableNode.XmlFileRead();
        ((McCellArrayTranInfoPropertyInfo)cModelInfo.GetPropertyInfo()).SetCellIDMngData(cCellMangeTableNode as HySCellIDManageData);

        //再設定
        m_bPortDetailModifyIDList.Remove(cModelInfo.GetElementID());
        // Removing before adding keeps each element ID in the list only once, even when the same
        // connection is edited several times.
        m_bPortDetailModifyIDList.Add(cModelInfo.GetElementID());

        // ParaModify_Check copies the data of every listed ID into the original only when it is
        // called with true.
        m_bPortDetailModifyFlg = true;
      }
      cPropertyPortDetailForm.Dispose();
    }


    /// <summary>
    /// [設定] ボタンクリック時
    /// </summary>
    private void ParaSet_Click(object sender, EventArgs e) {

      // Note the argument order: bPortFlg receives the value/name result and bChangeFlg receives
      // the detail/port result.
      Boolean bPortFlg = false;
      Boolean bChangeFlg = false;

      //先に画面内容を反映
      ParaModify_Check(true, ref bPortFlg, ref bChangeFlg);

      // The form closes before the detail dialog is told the outcome: FinalOK when anything
      // changed, FinalCancel otherwise.
      Close();

      if (m_csPropertyDetailForm != null) {
        if (bPortFlg || bChangeFlg) {
          m_csPropertyDetailForm.FinalOK();
        }
        else {
          m_csPropertyDetailForm.FinalCancel();
        }
      }

      // Detail or port edits lead to PropertyInfoSet(true). Value or name changes alone lead only
      // to ReqPropertyInfoSetEvent.
      if (bChangeFlg) {
        ((McDotNetModelCellPropertyScreenBase)m_csScreen).PropertyInfoSet(true); 
      }
      else if (bPortFlg) {
        ((McDotNetModelCellPropertyScreenBase)m_csScreen).ReqPropertyInfoSetEvent();
      }

      ((McDotNetModelCellPropertyScreenBase)m_csScreen).ClosedForm();
    }

    /// <summary>
    /// [設定] ボタン クリック時入力チェック
    /// </summary>
    /// <returns>true:正常 false:異常</returns>
    public Boolean ParaSet_Check() {

      return false;
    }

    /// <summary>
    /// [設定] ボタン クリック時変更チェック
    /// </summary>
    /// <returns>true:変更 false:変更なし</returns>
    public Boolean ParaModify_Check(Boolean bSetFlg,
                                    ref Boolean bChangeFlg1,
                                    ref Boolean bChangeFlg2) {

      // Returns true when anything differs. The first ref parameter reports property, initial-info
      // or name changes, the second reports detail-dialog or port edits, and both are cleared on
      // entry. With bSetFlg false nothing is written, so the call works as a pure check.
      Boolean bChangeFlg = false;

      bChangeFlg1 = false;
      bChangeFlg2 = false;

      HySString sPropertyName = new HySString();
      HySString sType = new HySString();
      McDefine.ValKind eKind = default(McDefine.ValKind);

      //BOOLフラグ
      Boolean bNewFlg = false;
      Int64 i64NewNum = 0;
      Double dNewNum = 0;
      String sNewStr = "";

      Boolean bOldFlg = false;
      Int64 i64OldNum = 0;
      Double dOldNum = 0;
      String sOldStr = "";

      McGraphicsElement csElement;

      // Info types are addressed from 1, hence count + 1. Entries for which GetInfoType returns
      // false, or whose kind is none of BOOL, DOUBLE, INT and STRING, are skipped.
      for (Int64 count = 0;
                 count < m_csTempPropertyInfo.GetInfoTypeNum();
                 count++) {

        if (m_csTempPropertyInfo.GetInfoType(count + 1,
                                            ref sPropertyName,
                                            ref sType,
                                            ref eKind)) {

          if (eKind == McDefine.ValKind.BOOL) {

            m_csTempPropertyInfo.GetInfo(sPropertyName,
                                        ref bNewFlg);

            m_csPropertyInfo.GetInfo(
                                sPropertyName, ref bOldFlg);

            // The first difference sets both flags and ends the loop, since one change is enough
            // for the result.
            if (bNewFlg == bOldFlg) {
              continue;
            }
            else {
              bChangeFlg1 = true;
              bChangeFlg = true;
              break;
            }
          }
          else if (eKind == McDefine.ValKind.DOUBLE) {

            m_csTempPropertyInfo.GetInfo(sPropertyName,
                                        ref dNewNum);
            m_csPropertyInfo.GetInfo(sPropertyName, ref dOldNum);

            // Doubles are compared with plain ==, so a value must match exactly to count as
            // unchanged.
            if (dNewNum == dOldNum) {
              continue;
            }
            else {
              bChangeFlg1 = true;
              bChangeFlg = true;
              break;
            }
          }
          else if (eKind == McDefine.ValKind.INT) {

            m_csTempPropertyInfo.GetInfo(sPropertyName,
                                        ref i64NewNum);
            m_csPropertyInfo.GetInfo(sPropertyName, ref i64OldNum);
            if (i64NewNum == i64OldNum) {
              continue;
            }
            else {
              bChangeFlg1 = true;
              bChangeFlg = true;
              break;
            }
          }
          else if (eKind == McDefine.ValKind.STRING) {

            m_csTempPropertyInfo.GetInfo(sPropertyName,
                                        ref sNewStr);
            m_csPropertyInfo.GetInfo(sPropertyName, ref sOldStr);

            // C# string == compares contents, so equal text held in different objects counts as
            // unchanged.
            if (sNewStr == sOldStr) {
              continue;
            }
            else {
              bChangeFlg1 = true;
              bChangeFlg = true;
              break;
            }
          }
        }
      }

      // The initial info is compared only when the property info showed no difference, since one
      // difference already decides the result.
      if (bChangeFlg1 == false) {
        for (Int64 count = 0;
                   count < m_csTempInitialInfo.GetInfoTypeNum();
                   count++) {

          if (m_csTempInitialInfo.GetInfoType(count + 1,
                                              ref sPropertyName,
                                              ref sType,
                                              ref eKind)) {

            if (eKind == McDefine.ValKind.BOOL) {

              m_csTempInitialInfo.GetInfo(sPropertyName,
                                          ref bNewFlg);

              m_csInitialInfo.GetInfo(
                    sPropertyName, ref bOldFlg);

              if (bNewFlg == bOldFlg) {
                continue;
              }
              else {
                bChangeFlg1 = true;
                bChangeFlg = true;
                break;
              }
            }
            else if (eKind == McDefine.ValKind.DOUBLE) {

              m_csTempInitialInfo.GetInfo(sPropertyName,
                                          ref dNewNum);
              m_csInitialInfo.GetInfo(sPropertyName, ref dOldNum);

              if (dNewNum == dOldNum) {
                continue;
              }
              else {
                bChangeFlg1 = true;
                bChangeFlg = true;
                break;
              }
            }
            else if (eKind == McDefine.ValKind.INT) {

              m_csTempInitialInfo.GetInfo(sPropertyName,
                                          ref i64NewNum);
              m_csInitialInfo.GetInfo(sPropertyName, ref i64OldNum);
              if (i64NewNum == i64OldNum) {
                continue;
              }
              else {
                bChangeFlg1 = true;
                bChangeFlg = true;
                break;
              }
            }
            else if (eKind == McDefine.ValKind.STRING) {

              m_csTempInitialInfo.GetInfo(sPropertyName,
                                          ref sNewStr);
              m_csInitialInfo.GetInfo(sPropertyName, ref sOldStr);

              if (sNewStr == sOldStr) {
                continue;
              }
              else {
                bChangeFlg1 = true;
                bChangeFlg = true;
                break;
              }
            }
          }
        }
      }

      // DetailSet_Click and PortProperty_Click set these flags, and nothing here clears them, so
      // once set they are reported on every later call.
      if (m_bDetailModifyFlg) {
        bChangeFlg2 = true;
        bChangeFlg = true;
      }

      // The ID list is non-null here because PortProperty_Click creates it before setting the
      // flag.
      if (m_bPortDetailModifyFlg) {
        if (bSetFlg) {
          McModelInfo oNewInfo = null;
          McModelInfo oTempInfo = null;
          for (int iCount = 0; iCount < m_bPortDetailModifyIDList.Count; iCount++) {
            // Each listed element ID is looked up in the original output list. The cell ID data is
            // then taken from the working copy's entry at the same position, so both lists must be
            // in the same order.
            for (int iCount2 = 0; iCount2 < m_csPropertyInfo.GetOutputConnectionInfoList().GetCount(); iCount2++) {
              oNewInfo = (McModelInfo)m_csPropertyInfo.GetOutputConnectionInfoList().GetData(iCount2);
              if (oNewInfo.GetElementID().Equals(m_bPortDetailModifyIDList[iCount])) {
                oTempInfo = (McModelInfo)m_csTempPropertyInfo.GetOutputConnectionInfoList().GetData(iCount2);
                ((McCellArrayTranInfoPropertyInfo)oNewInfo.GetPropertyInfo()).SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)oTempInfo.GetPropertyInfo()).GetCellIDMngData());
                break;
              }
            }
          }
        }

        bChangeFlg2 = true;
        bChangeFlg = true;
      }

      // This is the element the screen is currently displaying. Commits write into it.
      csElement
                = (McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).
                                                         GetPropertyDispElement();

      if (bChangeFlg) {

        // The working copies themselves are installed in the element's model info, so afterwards
        // the element and this form share those objects.
        if (bSetFlg) {
          
          //※他機能への系統図表示フラグ通知用に変更状態を記憶する
          csElement.GetModelInfo().
                    SetPropertyInfo(m_csTempPropertyInfo);
          csElement.GetModelInfo().
                    SetInitialInfo(m_csTempInitialInfo);

        }
      }

      // A rename alone counts as a value change through the first ref parameter. The new name is
      // written to the element only when bSetFlg is true.
      if (ModelName.Text != m_csElementName.ToString()) {
        if (bSetFlg) {
          //※他機能への系統図表示フラグ通知用に変更状態を記憶する
          csElement.SetElementName(
                                        new HySString(ModelName.Text));
        }

        bChangeFlg1 = true;
        bChangeFlg = true;
      }
      return bChangeFlg;

    }

    /// <summary>
    /// [キャンセル] ボタン　クリック処理
    /// </summary>
    private void Cancel_Click(object sender, EventArgs e) {

      // Nothing is written back: the detail dialog is told to cancel, and the working copies,
      // including any port edits in them, go no further than this form.
      if (m_csPropertyDetailForm != null) {
        m_csPropertyDetailForm.FinalCancel();
      }


      Close();

      ((McDotNetModelCellPropertyScreenBase)m_csScreen).ClosedForm();
    }

    #endregion

    #region protected関数


    /// <summary>
    /// 起動クリエイト処理
    /// </summary>
    protected override CreateParams CreateParams {
      // Adding CS_NOCLOSE to the window class style disables the title-bar close button and the
      // Close item of the system menu. The form is then left through Set, Cancel or a connection
      // context menu, each of which calls ClosedForm.
      get {

        CreateParams cCreateParams = base.CreateParams;

        cCreateParams.ClassStyle |= CS_NOCLOSE;

        return cCreateParams;
      }
    }

    /// <summary>
    /// コントロールアクティブ時イベント
    /// </summary>
    private void ActiveEvent(object sender, EventArgs e) {
      ((HySDotNetScreen)m_csScreen).NoticeActive();
    }

    /// <summary>
    /// コントロールデアクティブ時イベント
    /// </summary>
    private void DeActiveEvent(object sender, EventArgs e) {
      ((HySDotNetScreen)m_csScreen).NoticeDeActive();
    }


    /// <summary>
    /// Helpジャンプ処理
    /// </summary>
    private void Help_Button_Click(object sender, EventArgs e) {
      // The help window's parent is the parent of the viewer's main form, reached through the
      // screen.
      HySShowHelpNavigator.ShowHelpNavigator(
        HySShowHelpNavigator.NAV_MSG_MODEL_0004,
        ((HySDotNetViewer)((HySDotNetScreen)m_csScreen).GetViewer()).GetMainForm().Parent);
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    protected override void Dispose(bool disposing) {

      // The six context menu strips were created inside this container, so disposing it releases
      // them as well.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      // the detail form (owned by this form) goes with it
      if (disposing && (m_csPropertyDetailForm != null)) {
        m_csPropertyDetailForm.Dispose();
        m_csPropertyDetailForm = null;
      }

      base.Dispose(disposing);
    }

    #endregion

    #region フォームデザイナで生成されたコード

    /// <summary> コンポーネントコンテナ </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// 初期化
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(McDotNetModelCellPropertyForm));
      Cancel = new Button();
      ModelKindID = new TextBox();
      ModelKind = new TextBox();
      LabelModelKind = new Label();
      LabelModelKindID = new Label();
      ModelId = new TextBox();
      ModelName = new TextBox();
      LabelModelName = new Label();
      LabelModelId = new Label();
      DetailSet = new Button();
      PanelReceiveData = new Panel();
      LabelReceiveIndex3 = new Label();
      LabelReceiveIndex2 = new Label();
      LabelReceiveIndex1 = new Label();
      ReceivePortProperty3 = new Button();
      ReceivePortProperty2 = new Button();
      ReceivePortProperty1 = new Button();
      ReceiveTranProperty3 = new Button();
      ReceiveTran3ContextMenuStrip = new ContextMenuStrip(components);
      ReceiveTran3ToolStripMenuItem = new ToolStripMenuItem();
      ReceiveTranProperty2 = new Button();
      ReceiveTran2ContextMenuStrip = new ContextMenuStrip(components);
      ReceiveTran2ToolStripMenuItem = new ToolStripMenuItem();
      ReceiveTranProperty1 = new Button();
      ReceiveTran1ContextMenuStrip = new ContextMenuStrip(components);
      ReceiveTran1ToolStripMenuItem = new ToolStripMenuItem();
      ReceiveDataScrollBar = new VScrollBar();
      LabelReceiveLine1 = new Label();
      LabelReceiveLine2 = new Label();
      LabelReceiveLine3 = new Label();
      LabelReceiveData = new Label();
      LabelSendData = new Label();
      PanelSendData = new Panel();
      LabelSendIndex3 = new Label();
      LabelSendIndex2 = new Label();
      LabelSendIndex1 = new Label();
      SendPortProperty3 = new Button();
      SendPortProperty2 = new Button();
      SendPortProperty1 = new Button();
      SendTranProperty3 = new Button();
      SendTran3ContextMenuStrip = new ContextMenuStrip(components);
      SendTran3ToolStripMenuItem = new ToolStripMenuItem();
      SendTranProperty2 = new Button();
      SendTran2ContextMenuStrip = new ContextMenuStrip(components);
      SendTran2ToolStripMenuItem = new ToolStripMenuItem();
      SendTranProperty1 = new Button();
      SendTran1ContextMenuStrip = new ContextMenuStrip(components);
      SendTran1ToolStripMenuItem = new ToolStripMenuItem();
      SendDataScrollBar = new VScrollBar();
      LabelSendLine1 = new Label();
      LabelSendLine2 = new Label();
      LabelSendLine3 = new Label();
      ParaSet = new Button();
      HelpJump_button = new Button();
      PanelReceiveData.SuspendLayout();
      ReceiveTran3ContextMenuStrip.SuspendLayout();
      ReceiveTran2ContextMenuStrip.SuspendLayout();
      ReceiveTran1ContextMenuStrip.SuspendLayout();
      PanelSendData.SuspendLayout();
      SendTran3ContextMenuStrip.SuspendLayout();
      SendTran2ContextMenuStrip.SuspendLayout();
      SendTran1ContextMenuStrip.SuspendLayout();
      SuspendLayout();
      // 
      // Cancel
      // 
      Cancel.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(Cancel, "Cancel");
      Cancel.Name = "Cancel";
      Cancel.UseVisualStyleBackColor = true;
      Cancel.Click += new EventHandler(Cancel_Click);
      // 
      // ModelKindID
      // 
      resources.ApplyResources(ModelKindID, "ModelKindID");
      ModelKindID.Name = "ModelKindID";
      ModelKindID.ReadOnly = true;
      ModelKindID.TabStop = false;
      // 
      // ModelKind
      // 
      resources.ApplyResources(ModelKind, "ModelKind");
      ModelKind.Name = "ModelKind";
      ModelKind.ReadOnly = true;
      ModelKind.TabStop = false;
      // 
      // LabelModelKind
      // 
      resources.ApplyResources(LabelModelKind, "LabelModelKind");
      LabelModelKind.Name = "LabelModelKind";
      // 
      // LabelModelKindID
      // 
      resources.ApplyResources(LabelModelKindID, "LabelModelKindID");
      LabelModelKindID.Name = "LabelModelKindID";
      // 
      // ModelId
      // 
      resources.ApplyResources(ModelId, "ModelId");
      ModelId.Name = "ModelId";
      ModelId.ReadOnly = true;
      ModelId.TabStop = false;
      // 
      // ModelName
      // 
      resources.ApplyResources(ModelName, "ModelName");
      ModelName.Name = "ModelName";
      ModelName.TabStop = false;
      // 
      // LabelModelName
      // 
      resources.ApplyResources(LabelModelName, "LabelModelName");
      LabelModelName.Name = "LabelModelName";
      // 
      // LabelModelId
      // 
      resources.ApplyResources(LabelModelId, "LabelModelId");
      LabelModelId.Name = "LabelModelId";
      // 
      // DetailSet
      // 
      resources.ApplyResources(DetailSet, "DetailSet");
      DetailSet.Name = "DetailSet";
      DetailSet.UseVisualStyleBackColor = true;
      DetailSet.Click += new EventHandler(DetailSet_Click);
      // 
      // PanelReceiveData
      // 
      PanelReceiveData.BorderStyle = BorderStyle.FixedSingle;
      PanelReceiveData.Controls.Add(LabelReceiveIndex3);
      PanelReceiveData.Controls.Add(LabelReceiveIndex2);
      PanelReceiveData.Controls.Add(LabelReceiveIndex1);
      PanelReceiveData.Controls.Add(ReceivePortProperty3);
      PanelReceiveData.Controls.Add(ReceivePortProperty2);
      PanelReceiveData.Controls.Add(ReceivePortProperty1);
      PanelReceiveData.Controls.Add(ReceiveTranProperty3);
      PanelReceiveData.Controls.Add(ReceiveTranProperty2);
      PanelReceiveData.Controls.Add(ReceiveTranProperty1);
      PanelReceiveData.Controls.Add(ReceiveDataScrollBar);
      PanelReceiveData.Controls.Add(LabelReceiveLine1);
      PanelReceiveData.Controls.Add(LabelReceiveLine2);
      PanelReceiveData.Controls.Add(LabelReceiveLine3);
      resources.ApplyResources(PanelReceiveData, "PanelReceiveData");
      PanelReceiveData.Name = "PanelReceiveData";
      // 
      // LabelReceiveIndex3
      // 
      resources.ApplyResources(LabelReceiveIndex3, "LabelReceiveIndex3");
      LabelReceiveIndex3.Name = "LabelReceiveIndex3";
      // 
      // LabelReceiveIndex2
      // 
      resources.ApplyResources(LabelReceiveIndex2, "LabelReceiveIndex2");
      LabelReceiveIndex2.Name = "LabelReceiveIndex2";
      // 
      // LabelReceiveIndex1
      // 
      resources.ApplyResources(LabelReceiveIndex1, "LabelReceiveIndex1");
      LabelReceiveIndex1.Name = "LabelReceiveIndex1";
      // 
      // ReceivePortProperty3
      // 
      resources.ApplyResources(ReceivePortProperty3, "ReceivePortProperty3");
      ReceivePortProperty3.Name = "ReceivePortProperty3";
      ReceivePortProperty3.UseVisualStyleBackColor = true;
      ReceivePortProperty3.Click += new EventHandler(PortProperty_Click);
      // 
      // ReceivePortProperty2
      // 
      resources.ApplyResources(ReceivePortProperty2, "ReceivePortProperty2");
      ReceivePortProperty2.Name = "ReceivePortProperty2";
      ReceivePortProperty2.UseVisualStyleBackColor = true;
      ReceivePortProperty2.Click += new EventHandler(PortProperty_Click);
      // 
      // ReceivePortProperty1
      // 
      resources.ApplyResources(ReceivePortProperty1, "ReceivePortProperty1");
      ReceivePortProperty1.Name = "ReceivePortProperty1";
      ReceivePortProperty1.UseVisualStyleBackColor = true;
      ReceivePortProperty1.Click += new EventHandler(PortProperty_Click);
      // 
      // ReceiveTranProperty3
      // 
      ReceiveTranProperty3.ContextMenuStrip = ReceiveTran3ContextMenuStrip;
      resources.ApplyResources(ReceiveTranProperty3, "ReceiveTranProperty3");
      ReceiveTranProperty3.Name = "ReceiveTranProperty3";
      ReceiveTranProperty3.TabStop = false;
      ReceiveTranProperty3.UseVisualStyleBackColor = true;
      ReceiveTranProperty3.Click += new EventHandler(TranProperty_Click);
      // 
      // ReceiveTran3ContextMenuStrip
      // 
      resources.ApplyResources(ReceiveTran3ContextMenuStrip, "ReceiveTran3ContextMenuStrip");
      ReceiveTran3ContextMenuStrip.Items.AddRange(new ToolStripItem[] { ReceiveTran3ToolStripMenuItem });
      ReceiveTran3ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // ReceiveTran3ToolStripMenuItem
      // 
      ReceiveTran3ToolStripMenuItem.Name = "ReceiveTran3ToolStripMenuItem";
      resources.ApplyResources(ReceiveTran3ToolStripMenuItem, "ReceiveTran3ToolStripMenuItem");
      ReceiveTran3ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // ReceiveTranProperty2
      // 
      ReceiveTranProperty2.ContextMenuStrip = ReceiveTran2ContextMenuStrip;
      resources.ApplyResources(ReceiveTranProperty2, "ReceiveTranProperty2");
      ReceiveTranProperty2.Name = "ReceiveTranProperty2";
      ReceiveTranProperty2.TabStop = false;
      ReceiveTranProperty2.UseVisualStyleBackColor = true;
      ReceiveTranProperty2.Click += new EventHandler(TranProperty_Click);
      // 
      // ReceiveTran2ContextMenuStrip
      // 
      resources.ApplyResources(ReceiveTran2ContextMenuStrip, "ReceiveTran2ContextMenuStrip");
      ReceiveTran2ContextMenuStrip.Items.AddRange(new ToolStripItem[] { ReceiveTran2ToolStripMenuItem });
      ReceiveTran2ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // ReceiveTran2ToolStripMenuItem
      // 
      ReceiveTran2ToolStripMenuItem.Name = "ReceiveTran2ToolStripMenuItem";
      resources.ApplyResources(ReceiveTran2ToolStripMenuItem, "ReceiveTran2ToolStripMenuItem");
      ReceiveTran2ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // ReceiveTranProperty1
      // 
      ReceiveTranProperty1.ContextMenuStrip = ReceiveTran1ContextMenuStrip;
      resources.ApplyResources(ReceiveTranProperty1, "ReceiveTranProperty1");
      ReceiveTranProperty1.Name = "ReceiveTranProperty1";
      ReceiveTranProperty1.TabStop = false;
      ReceiveTranProperty1.UseVisualStyleBackColor = true;
      ReceiveTranProperty1.Click += new EventHandler(TranProperty_Click);
      // 
      // ReceiveTran1ContextMenuStrip
      // 
      resources.ApplyResources(ReceiveTran1ContextMenuStrip, "ReceiveTran1ContextMenuStrip");
      ReceiveTran1ContextMenuStrip.Items.AddRange(new ToolStripItem[] { ReceiveTran1ToolStripMenuItem });
      ReceiveTran1ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // ReceiveTran1ToolStripMenuItem
      // 
      ReceiveTran1ToolStripMenuItem.Name = "ReceiveTran1ToolStripMenuItem";
      resources.ApplyResources(ReceiveTran1ToolStripMenuItem, "ReceiveTran1ToolStripMenuItem");
      ReceiveTran1ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // ReceiveDataScrollBar
      // 
      ReceiveDataScrollBar.LargeChange = 3;
      resources.ApplyResources(ReceiveDataScrollBar, "ReceiveDataScrollBar");
      ReceiveDataScrollBar.Name = "ReceiveDataScrollBar";
      ReceiveDataScrollBar.ValueChanged += new EventHandler(ReceiveDataScrollBar_ValueChanged);
      // 
      // LabelReceiveLine1
      // 
      resources.ApplyResources(LabelReceiveLine1, "LabelReceiveLine1");
      LabelReceiveLine1.Name = "LabelReceiveLine1";
      // 
      // LabelReceiveLine2
      // 
      resources.ApplyResources(LabelReceiveLine2, "LabelReceiveLine2");
      LabelReceiveLine2.Name = "LabelReceiveLine2";
      // 
      // LabelReceiveLine3
      // 
      resources.ApplyResources(LabelReceiveLine3, "LabelReceiveLine3");
      LabelReceiveLine3.Name = "LabelReceiveLine3";
      // 
      // LabelReceiveData
      // 
      resources.ApplyResources(LabelReceiveData, "LabelReceiveData");
      LabelReceiveData.Name = "LabelReceiveData";
      // 
      // LabelSendData
      // 
      resources.ApplyResources(LabelSendData, "LabelSendData");
      LabelSendData.Name = "LabelSendData";
      // 
      // PanelSendData
      // 
      PanelSendData.BorderStyle = BorderStyle.FixedSingle;
      PanelSendData.Controls.Add(LabelSendIndex3);
      PanelSendData.Controls.Add(LabelSendIndex2);
      PanelSendData.Controls.Add(LabelSendIndex1);
      PanelSendData.Controls.Add(SendPortProperty3);
      PanelSendData.Controls.Add(SendPortProperty2);
      PanelSendData.Controls.Add(SendPortProperty1);
      PanelSendData.Controls.Add(SendTranProperty3);
      PanelSendData.Controls.Add(SendTranProperty2);
      PanelSendData.Controls.Add(SendTranProperty1);
      PanelSendData.Controls.Add(SendDataScrollBar);
      PanelSendData.Controls.Add(LabelSendLine1);
      PanelSendData.Controls.Add(LabelSendLine2);
      PanelSendData.Controls.Add(LabelSendLine3);
      resources.ApplyResources(PanelSendData, "PanelSendData");
      PanelSendData.Name = "PanelSendData";
      // 
      // LabelSendIndex3
      // 
      resources.ApplyResources(LabelSendIndex3, "LabelSendIndex3");
      LabelSendIndex3.Name = "LabelSendIndex3";
      // 
      // LabelSendIndex2
      // 
      resources.ApplyResources(LabelSendIndex2, "LabelSendIndex2");
      LabelSendIndex2.Name = "LabelSendIndex2";
      // 
      // LabelSendIndex1
      // 
      resources.ApplyResources(LabelSendIndex1, "LabelSendIndex1");
      LabelSendIndex1.Name = "LabelSendIndex1";
      // 
      // SendPortProperty3
      // 
      resources.ApplyResources(SendPortProperty3, "SendPortProperty3");
      SendPortProperty3.Name = "SendPortProperty3";
      SendPortProperty3.UseVisualStyleBackColor = true;
      SendPortProperty3.Click += new EventHandler(PortProperty_Click);
      // 
      // SendPortProperty2
      // 
      resources.ApplyResources(SendPortProperty2, "SendPortProperty2");
      SendPortProperty2.Name = "SendPortProperty2";
      SendPortProperty2.UseVisualStyleBackColor = true;
      SendPortProperty2.Click += new EventHandler(PortProperty_Click);
      // 
      // SendPortProperty1
      // 
      resources.ApplyResources(SendPortProperty1, "SendPortProperty1");
      SendPortProperty1.Name = "SendPortProperty1";
      SendPortProperty1.UseVisualStyleBackColor = true;
      SendPortProperty1.Click += new EventHandler(PortProperty_Click);
      // 
      // SendTranProperty3
      // 
      SendTranProperty3.ContextMenuStrip = SendTran3ContextMenuStrip;
      resources.ApplyResources(SendTranProperty3, "SendTranProperty3");
      SendTranProperty3.Name = "SendTranProperty3";
      SendTranProperty3.TabStop = false;
      SendTranProperty3.UseVisualStyleBackColor = true;
      SendTranProperty3.Click += new EventHandler(TranProperty_Click);
      // 
      // SendTran3ContextMenuStrip
      // 
      resources.ApplyResources(SendTran3ContextMenuStrip, "SendTran3ContextMenuStrip");
      SendTran3ContextMenuStrip.Items.AddRange(new ToolStripItem[] { SendTran3ToolStripMenuItem });
      SendTran3ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // SendTran3ToolStripMenuItem
      // 
      SendTran3ToolStripMenuItem.Name = "SendTran3ToolStripMenuItem";
      resources.ApplyResources(SendTran3ToolStripMenuItem, "SendTran3ToolStripMenuItem");
      SendTran3ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // SendTranProperty2
      // 
      SendTranProperty2.ContextMenuStrip = SendTran2ContextMenuStrip;
      resources.ApplyResources(SendTranProperty2, "SendTranProperty2");
      SendTranProperty2.Name = "SendTranProperty2";
      SendTranProperty2.TabStop = false;
      SendTranProperty2.UseVisualStyleBackColor = true;
      SendTranProperty2.Click += new EventHandler(TranProperty_Click);
      // 
      // SendTran2ContextMenuStrip
      // 
      resources.ApplyResources(SendTran2ContextMenuStrip, "SendTran2ContextMenuStrip");
      SendTran2ContextMenuStrip.Items.AddRange(new ToolStripItem[] { SendTran2ToolStripMenuItem });
      SendTran2ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // SendTran2ToolStripMenuItem
      // 
      SendTran2ToolStripMenuItem.Name = "SendTran2ToolStripMenuItem";
      resources.ApplyResources(SendTran2ToolStripMenuItem, "SendTran2ToolStripMenuItem");
      SendTran2ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // SendTranProperty1
      // 
      SendTranProperty1.ContextMenuStrip = SendTran1ContextMenuStrip;
      resources.ApplyResources(SendTranProperty1, "SendTranProperty1");
      SendTranProperty1.Name = "SendTranProperty1";
      SendTranProperty1.TabStop = false;
      SendTranProperty1.UseVisualStyleBackColor = true;
      SendTranProperty1.Click += new EventHandler(TranProperty_Click);
      // 
      // SendTran1ContextMenuStrip
      // 
      resources.ApplyResources(SendTran1ContextMenuStrip, "SendTran1ContextMenuStrip");
      SendTran1ContextMenuStrip.Items.AddRange(new ToolStripItem[] { SendTran1ToolStripMenuItem });
      SendTran1ContextMenuStrip.Name = "ReceiveTran1ContextMenuStrip";
      // 
      // SendTran1ToolStripMenuItem
      // 
      SendTran1ToolStripMenuItem.Name = "SendTran1ToolStripMenuItem";
      resources.ApplyResources(SendTran1ToolStripMenuItem, "SendTran1ToolStripMenuItem");
      SendTran1ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
      // 
      // SendDataScrollBar
      // 
      SendDataScrollBar.LargeChange = 3;
      resources.ApplyResources(SendDataScrollBar, "SendDataScrollBar");
      SendDataScrollBar.Name = "SendDataScrollBar";
      SendDataScrollBar.ValueChanged += new EventHandler(SendDataScrollBar_ValueChanged);
      // 
      // LabelSendLine1
      // 
      resources.ApplyResources(LabelSendLine1, "LabelSendLine1");
      LabelSendLine1.Name = "LabelSendLine1";
      // 
      // LabelSendLine2
      // 
      resources.ApplyResources(LabelSendLine2, "LabelSendLine2");
      LabelSendLine2.Name = "LabelSendLine2";
      // 
      // LabelSendLine3
      // 
      resources.ApplyResources(LabelSendLine3, "LabelSendLine3");
      LabelSendLine3.Name = "LabelSendLine3";
      // 
      // ParaSet
      // 
      resources.ApplyResources(ParaSet, "ParaSet");
      ParaSet.Name = "ParaSet";
      ParaSet.UseVisualStyleBackColor = true;
      ParaSet.Click += new EventHandler(ParaSet_Click);
      // 
      // HelpJump_button
      // 
      resources.ApplyResources(HelpJump_button, "HelpJump_button");
      HelpJump_button.Name = "HelpJump_button";
      HelpJump_button.UseVisualStyleBackColor = true;
      HelpJump_button.Click += new EventHandler(Help_Button_Click);
      // 
      // McDotNetModelCellPropertyForm
      // 
      AutoScaleMode = AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      Controls.Add(HelpJump_button);
      Controls.Add(PanelSendData);
      Controls.Add(LabelSendData);
      Controls.Add(LabelReceiveData);
      Controls.Add(PanelReceiveData);
      Controls.Add(DetailSet);
      Controls.Add(ModelKindID);
      Controls.Add(ModelKind);
      Controls.Add(LabelModelKind);
      Controls.Add(LabelModelKindID);
      Controls.Add(ModelId);
      Controls.Add(Cancel);
      Controls.Add(ModelName);
      Controls.Add(ParaSet);
      Controls.Add(LabelModelName);
      Controls.Add(LabelModelId);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      Name = "McDotNetModelCellPropertyForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      TopMost = true;
      Activated += new EventHandler(ActiveEvent);
      Deactivate += new EventHandler(DeActiveEvent);
      PanelReceiveData.ResumeLayout(false);
      PanelReceiveData.PerformLayout();
      ReceiveTran3ContextMenuStrip.ResumeLayout(false);
      ReceiveTran2ContextMenuStrip.ResumeLayout(false);
      ReceiveTran1ContextMenuStrip.ResumeLayout(false);
      PanelSendData.ResumeLayout(false);
      PanelSendData.PerformLayout();
      SendTran3ContextMenuStrip.ResumeLayout(false);
      SendTran2ContextMenuStrip.ResumeLayout(false);
      SendTran1ContextMenuStrip.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();

    }

    /// <summary>キャンセルボタン</summary>
    private Button Cancel;

    /// <summary>モデル種ID</summary>
    private TextBox ModelKindID;

    /// <summary>モデル種</summary>
    private TextBox ModelKind;

    /// <summary>モデル種ラベル</summary>
    private Label LabelModelKind;

    /// <summary>モデル種IDラベル</summary>
    private Label LabelModelKindID;

    /// <summary>モデルID</summary>
    private TextBox ModelId;

    /// <summary>モデル名</summary>
    private TextBox ModelName;

    /// <summary>モデル名ラベル</summary>
    private Label LabelModelName;

    /// <summary>モデルIDラベル</summary>
    private Label LabelModelId;

    /// <summary>詳細設定ボタン</summary>
    private Button DetailSet;

    /// <summary>受取信号未搬送設定パネル</summary>
    private Panel PanelReceiveData;

    /// <summary>受取データラベル</summary>
    private Label LabelReceiveData;

    /// <summary>送出データラベル</summary>
    private Label LabelSendData;

    /// <summary>送出信号未搬送設定パネル</summary>
    private Panel PanelSendData;

    /// <summary>送出信号データバー</summary>
    private VScrollBar SendDataScrollBar;

    /// <summary>受取信号未搬送設定１ボタン</summary>
    private Button ReceiveTranProperty1;

    /// <summary>受取信号データバー</summary>
    private VScrollBar ReceiveDataScrollBar;

    /// <summary>受取信号未搬送設定３ボタン</summary>
    private Button ReceiveTranProperty3;

    /// <summary>受取信号未搬送設定２ボタン</summary>
    private Button ReceiveTranProperty2;
    /// <summary>
    /// This is the only item of SendTran1ContextMenuStrip, the right-click menu of
    /// SendTranProperty1. Its click goes to ToolStripMenuItem_Click, which matches it by Name to
    /// the first send row.
    /// </summary>
    private ToolStripMenuItem SendTran1ToolStripMenuItem;

    /// <summary>受取行ラベル１</summary>
    private Label LabelReceiveLine1;

    /// <summary>受取行ラベル２</summary>
    private Label LabelReceiveLine2;

    /// <summary>受取行ラベル３</summary>
    private Label LabelReceiveLine3;

    /// <summary>
    /// This is the only item of ReceiveTran3ContextMenuStrip. ToolStripMenuItem_Click matches it by
    /// Name to the third receive row.
    /// </summary>
    private ToolStripMenuItem ReceiveTran3ToolStripMenuItem;

    /// <summary>受取番号ラベル３</summary>
    private Label LabelReceiveIndex3;

    /// <summary>受取番号ラベル２</summary>
    private Label LabelReceiveIndex2;

    /// <summary>受取番号ラベル１</summary>
    private Label LabelReceiveIndex1;
    /// <summary>
    /// This is the only item of ReceiveTran2ContextMenuStrip. ToolStripMenuItem_Click matches it by
    /// Name to the second receive row.
    /// </summary>
    private ToolStripMenuItem ReceiveTran2ToolStripMenuItem;
    /// <summary>
    /// This is the only item of ReceiveTran1ContextMenuStrip. ToolStripMenuItem_Click matches it by
    /// Name to the first receive row.
    /// </summary>
    private ToolStripMenuItem ReceiveTran1ToolStripMenuItem;

    /// <summary>送出番号ラベル３</summary>
    private Label LabelSendIndex3;

    /// <summary>送出番号ラベル２</summary>
    private Label LabelSendIndex2;

    /// <summary>送出番号ラベル１</summary>
    private Label LabelSendIndex1;
    /// <summary>
    /// This is the only item of SendTran3ContextMenuStrip. ToolStripMenuItem_Click matches it by
    /// Name to the third send row.
    /// </summary>
    private ToolStripMenuItem SendTran3ToolStripMenuItem;

    /// <summary>送出行ラベル１</summary>
    private Label LabelSendLine1;

    /// <summary>送出行ラベル２</summary>
    private Label LabelSendLine2;

    /// <summary>送出行ラベル３</summary>
    private Label LabelSendLine3;
    /// <summary>
    /// This is the only item of SendTran2ContextMenuStrip. ToolStripMenuItem_Click matches it by
    /// Name to the second send row.
    /// </summary>
    private ToolStripMenuItem SendTran2ToolStripMenuItem;

    /// <summary>設定ボタン</summary>
    private Button ParaSet;
    /// <summary>
    /// This is the right-click menu attached to ReceiveTranProperty1. It is created in the
    /// components container, so Dispose releases it.
    /// </summary>
    private ContextMenuStrip ReceiveTran1ContextMenuStrip;
    /// <summary>
    /// This is the right-click menu attached to ReceiveTranProperty2, holding
    /// ReceiveTran2ToolStripMenuItem.
    /// </summary>
    private ContextMenuStrip ReceiveTran2ContextMenuStrip;
    /// <summary>
    /// This is the right-click menu attached to ReceiveTranProperty3, holding
    /// ReceiveTran3ToolStripMenuItem.
    /// </summary>
    private ContextMenuStrip ReceiveTran3ContextMenuStrip;
    /// <summary>
    /// This is the right-click menu attached to SendTranProperty3, holding
    /// SendTran3ToolStripMenuItem.
    /// </summary>
    private ContextMenuStrip SendTran3ContextMenuStrip;
    /// <summary>
    /// This is the right-click menu attached to SendTranProperty2, holding
    /// SendTran2ToolStripMenuItem.
    /// </summary>
    private ContextMenuStrip SendTran2ContextMenuStrip;
    /// <summary>
    /// This is the right-click menu attached to SendTranProperty1, holding
    /// SendTran1ToolStripMenuItem.
    /// </summary>
    private ContextMenuStrip SendTran1ContextMenuStrip;

    #region ボタン定義

    /// <summary>受取照合プロパティ３ボタン</summary>
    private Button ReceivePortProperty3;

    /// <summary>受取照合プロパティ２ボタン</summary>
    private Button ReceivePortProperty2;

    /// <summary>受取照合プロパティ１ボタン</summary>
    private Button ReceivePortProperty1;

    /// <summary>送出照合プロパティ３ボタン</summary>
    private Button SendPortProperty3;

    /// <summary>送出照合プロパティ２ボタン</summary>
    private Button SendPortProperty2;

    /// <summary>送出照合プロパティ１ボタン</summary>
    private Button SendPortProperty1;

    /// <summary>送出信号未搬送設定３ボタン</summary>
    private Button SendTranProperty3;

    /// <summary>送出信号未搬送設定２ボタン</summary>
    private Button SendTranProperty2;

    /// <summary>送出信号未搬送設定１ボタン</summary>
    private Button SendTranProperty1;

    /// <summary>ヘルプボタン</summary>
    private Button HelpJump_button;

    #endregion

    #endregion
  }
}
