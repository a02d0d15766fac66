/*
 * Shows a search dialog for projects and turns its inputs into a query sent to the owning screen
 * as a database-query event. On Search, SetSearchCondition rebuilds m_csQueryCtlData from the
 * controls: date ranges are checked and added first, then one partial-match entry per filled text
 * box. The query travels in a HySEventObject through PutEvent, and the dialog closes whether or
 * not sending succeeded. Checkbox and combo handlers enable or disable the date pickers so that
 * only the bounds the chosen date mode uses can be edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSLibraryMng;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
  /// <summary>
  ///   モデル検索画面クラス
  /// </summary>
  public partial class McDotNetProjectSearchForm : HySDotNetForm
  {
    /// <summary>
    /// Query built by the last Search click. It stays null until SetSearchCondition runs and is
    /// replaced by a new object on every click.
    /// </summary>
    protected HySQueryCtlData m_csQueryCtlData;
    private IContainer components;

    /// <summary>
    /// Date-mode texts. ChangeDateControlEnabled, CheckDateCondition and SetDateCondition compare a
    /// combo box's Text against these values, so the resource values must match the combo items
    /// exactly or no mode is recognised.
    /// </summary>
    private static readonly string DATE_TERM = McDotNetViewerResources.DATE_TERM;
    private static readonly string DATE_TARGET = McDotNetViewerResources.DATE_TARGET;
    private static readonly string DATE_AFTER = McDotNetViewerResources.DATE_AFTER;
    private static readonly string DATE_BEFORE = McDotNetViewerResources.DATE_BEFORE;
    private static readonly string DATE_PERIOD = McDotNetViewerResources.DATE_PERIOD;
    /// <summary>
    /// Dialog title and warning texts, one per date group, shown when that group's range check
    /// fails.
    /// </summary>
    private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT");
    private static readonly string MSG_ERROR_PERIOD_DATE = HysMessage.GetString("HYS_MSG_WARNING_PERIOD_DATE");
    private static readonly string MSG_ERROR_REGIST_DATE = McMessage.GetString("MC_MSG_WARNING_REGIST_DATE");
    private static readonly string MSG_ERROR_UPDATE_DATE = McMessage.GetString("MC_MSG_WARNING_UPDATE_DATE");
    /// <summary>
    /// Class name passed to HySLog when sending the event fails.
    /// </summary>
    private static readonly string LOG_CLASS_NAME = "McDotNetProjectSearchForm";


    /// <summary>
    ///   コンストラクタ
    /// </summary>
    /// <param name="csScreen"></param>
    public McDotNetProjectSearchForm(HySScreen csScreen)
    {
      // Controls exist only after InitializeComponent, and the handlers it wires read them.
      InitializeComponent();
      // Screen used later by PutEvent (cast to HySDotNetScreen) and by the help button (cast to
      // McDotNetProjectCtlScreen).
      m_csScreen = csScreen;
      m_csQueryCtlData = null;
    }

    /// <summary>
    ///   検索ボタン押下処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Search(object sender, EventArgs e)
    {
      // 検索条件を設定する
      if (!SetSearchCondition())
      {
        // The warning was already shown inside SetSearchCondition, and returning here keeps the
        // dialog open so the user can correct the dates.
        return;
      }

      // プロシージャオブジェクトの生成
      var csEvent = new HySEventObject(
        HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DB_QUERY);

      // プロシージャIDの生成
      var csProcedureID = new HySID(
        new HySString("")
        + new HySString("")
        + new HySString(McDefine.PROJECTSCREEN_ID));

      // イベントオブジェクトにプロシージャID、検索ノード種類、
      // サブイベント番号とプロジェクトデータIDを設定
      csEvent.SetSubData(csProcedureID);
      // The event carries the simulator kind, a list-query sub-event number, the query data and
      // the project-data DB kind. The receiver selects the query from these.
      csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
      csEvent.SetSubEventNo(HySLibraryMngDefine.DB_QUERY_DATA_LIST);
      // SetSearchCondition puts a new query object in this field on each click, so a later search
      // never adds entries to the object sent here.
      csEvent.SetData(m_csQueryCtlData);
      csEvent.SetSuppID(HySLibraryMngDefine.DB_KIND_PROJECT_DATA);

      // イベントをエヴァリッシュに送信する
      if (!PutEvent(csEvent))
      {
        // A failed send is only logged and the user gets no message.
        HySLog.LogOut(HySLog.ONLINE, LOG_CLASS_NAME, "Search",
          McDotNetViewerResources.STATEMENT_CMND_DB_QUERY_LIST_NG);
      }

      // Reached after a send, failed or not, so the dialog always closes once validation passes.
      Close();
    }

    /// <summary>
    ///   キャンセルボタン押下処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Cancel(object sender, EventArgs e)
    {
      // Closes without building or sending any query.
      Close();
    }

    /// <summary>
    ///   イベント送信処理
    /// </summary>
    /// <param name="csEvent"></param>
    /// <returns></returns>
    public virtual bool PutEvent(HySSysEvent csEvent)
    {
      // Direct cast. It throws InvalidCastException if the screen passed to the constructor is not
      // a HySDotNetScreen. Being virtual, a subclass can send the event another way.
      return ((HySDotNetScreen)m_csScreen).PutEvent(csEvent);
    }

    /// <summary>
    ///   登録日付のチェックボックス押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RegistDate_CheckedChanged(object sender, EventArgs e)
    {
      // When checked, the combo is enabled and the pickers follow the selected mode. When
      // unchecked, all four controls, combo included, are disabled, so the registration-date group
      // cannot be edited.
      if (RegistDateCheckBox.Checked)
      {
        ChangeDateControlEnabled(RegistDateComboBox, RegistStartDateTimePicker,
          RegistEndDateTimePicker, RegistDateFromLabel);
      }
      else
      {
        SetDateControlEnabled(RegistDateComboBox, RegistStartDateTimePicker,
          RegistEndDateTimePicker, RegistDateFromLabel, false, false, false, false);
      }
    }

    /// <summary>
    ///   更新日付のチェックボックス押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateDate_CheckedChanged(object sender, EventArgs e)
    {
      // Same enable rule as the registration-date checkbox, applied to the update-date group.
      if (UpdateDateCheckBox.Checked)
      {
        ChangeDateControlEnabled(UpdateDateComboBox, UpdateStartDateTimePicker,
          UpdateEndDateTimePicker, UpdateDateFromLabel);
      }
      else
      {
        SetDateControlEnabled(UpdateDateComboBox, UpdateStartDateTimePicker,
          UpdateEndDateTimePicker, UpdateDateFromLabel, false, false, false, false);
      }
    }

    /// <summary>
    ///   登録日付のコンボボックスの値が変わった時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RegistDate_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Re-applies the enable rule as soon as the selected mode changes, so only the needed
      // pickers can be used.
      ChangeDateControlEnabled(RegistDateComboBox, RegistStartDateTimePicker,
        RegistEndDateTimePicker, RegistDateFromLabel);
    }

    /// <summary>
    ///   更新日付のコンボボックスの値が変わった時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateDate_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Update-date version of the same re-apply.
      ChangeDateControlEnabled(UpdateDateComboBox, UpdateStartDateTimePicker,
        UpdateEndDateTimePicker, UpdateDateFromLabel);
    }

    /// <summary>
    ///   日付で使うコントロールの有効無効を変更する処理
    /// </summary>
    /// <param name="csComboBox"></param>
    /// <param name="csStartDate"></param>
    /// <param name="csEndDate"></param>
    /// <param name="csLabel"></param>
    private void ChangeDateControlEnabled(ComboBox csComboBox,
      DateTimePicker csStartDate, DateTimePicker csEndDate, Label csLabel)
    {
      // Maps the combo text to the enabled state of (combo, start picker, end picker, label).
      // DATE_TERM enables all four. DATE_TARGET enables only the start picker. DATE_BEFORE enables
      // only the end picker and the label. DATE_AFTER enables the start picker and the label. Any
      // other text, including an empty selection, leaves only the combo enabled. SetDateCondition
      // reads the same pickers for each mode.
      if (csComboBox.Text == DATE_TERM)
      {
        SetDateControlEnabled(csComboBox, csStartDate, csEndDate, csLabel,
          true, true, true, true);
      }
      else if (csComboBox.Text == DATE_TARGET)
      {
        SetDateControlEnabled(csComboBox, csStartDate, csEndDate, csLabel,
          true, true, false, false);
      }
      else if (csComboBox.Text == DATE_BEFORE)
      {
        SetDateControlEnabled(csComboBox, csStartDate, csEndDate, csLabel,
          true, false, true, true);
      }
      else if (csComboBox.Text == DATE_AFTER)
      {
        SetDateControlEnabled(csComboBox, csStartDate, csEndDate, csLabel,
          true, true, false, true);
      }
      else
      {
        // Fallback for text that matches no mode. No picker is active, which fits SetDateCondition
        // adding no entry for such text.
        SetDateControlEnabled(csComboBox, csStartDate, csEndDate, csLabel,
          true, false, false, false);
      }
    }

    /// <summary>
    ///   コントロールの有効無効を設定する処理
    /// </summary>
    /// <param name="csComboBox"></param>
    /// <param name="csStartDate"></param>
    /// <param name="csEndDate"></param>
    /// <param name="csLabel"></param>
    /// <param name="isComboBox"></param>
    /// <param name="isStartDate"></param>
    /// <param name="isEndDate"></param>
    /// <param name="isLabel"></param>
    private void SetDateControlEnabled(ComboBox csComboBox,
      DateTimePicker csStartDate, DateTimePicker csEndDate, Label csLabel,
      bool isComboBox, bool isStartDate, bool isEndDate, bool isLabel)
    {
      // Sets all four Enabled flags on every call, so the result does not depend on the earlier
      // state.
      csComboBox.Enabled = isComboBox;
      csStartDate.Enabled = isStartDate;
      csEndDate.Enabled = isEndDate;
      csLabel.Enabled = isLabel;
    }

    /// <summary>
    ///   日付範囲検索条件のチェック処理
    /// </summary>
    /// <param name="csFromTime"></param>
    /// <param name="csToTime"></param>
    /// <param name="strTerm"></param>
    /// <returns></returns>
    private bool CheckDateCondition(HySTime csFromTime, HySTime csToTime, string strTerm)
    {
      // Only the two-bound modes are checked. The pair passes when from is before or equal to to,
      // so a one-day range passes. Other modes always pass, because they use at most one bound.
      if (strTerm == DATE_TERM || strTerm == DATE_PERIOD)
      {
        // Fails only when from is strictly after to.
        if (!csFromTime.Before(csToTime) && !csFromTime.Equals(csToTime))
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    ///   日付範囲の検索条件の設定をする処理
    /// </summary>
    /// <param name="csProjectQueryFieldNames"></param>
    /// <param name="csFromTimePicker"></param>
    /// <param name="csToTimePicker"></param>
    /// <param name="csDateComboBox"></param>
    /// <returns></returns>
    private bool SetDateCondition(HySString csProjectQueryFieldNames, DateTimePicker csFromTimePicker,
      DateTimePicker csToTimePicker, ComboBox csDateComboBox)
    {
      // 日付取得
      var csFromTime = GetTimeFromDateTimePicker(csFromTimePicker);
      // Both pickers are read in every mode, even when disabled, but only the bounds the mode
      // needs go into the query.
      var csToTime = GetTimeFromDateTimePicker(csToTimePicker);

      // 検索条件設定
      var strTermComboBox = csDateComboBox.Text;

      // 検索条件のチェック
      if (!CheckDateCondition(csFromTime, csToTime, strTermComboBox))
      {
        // Nothing is added to the query on failure. The caller shows the group's warning and
        // stops.
        return false;
      }

      // 検索条件に登録
      if (strTermComboBox == DATE_PERIOD)
      {
        // The period mode sends a McRange object. The other modes send a two-element HySTime
        // array.
        var csTimeRange = new McRange(csFromTime, csToTime);
        m_csQueryCtlData.SetQueryEntryData(
          new HySQueryEntryData(csProjectQueryFieldNames, typeof(McRange),
            HySQueryCompareMode.EQUALS, csTimeRange));
      }
      else if (strTermComboBox == DATE_TERM)
      {
        // Both bounds are set, making an inclusive from..to range.
        HySTime[] TimeRange = {csFromTime, csToTime};
        m_csQueryCtlData.SetQueryEntryData(
          new HySQueryEntryData(csProjectQueryFieldNames, typeof(HySTime),
            HySQueryCompareMode.EQUALS, TimeRange));
      }
      else if (strTermComboBox == DATE_TARGET)
      {
        // The start date is used as both bounds, so the range covers that single day.
        HySTime[] TimeRange = {csFromTime, csFromTime};
        m_csQueryCtlData.SetQueryEntryData(
          new HySQueryEntryData(csProjectQueryFieldNames, typeof(HySTime),
            HySQueryCompareMode.EQUALS, TimeRange));
      }
      else if (strTermComboBox == DATE_BEFORE)
      {
        // A null lower bound leaves the range open below, up to the end date.
        HySTime[] TimeRange = {null, csToTime};
        m_csQueryCtlData.SetQueryEntryData(
          new HySQueryEntryData(csProjectQueryFieldNames, typeof(HySTime),
            HySQueryCompareMode.EQUALS, TimeRange));
      }
      else if (strTermComboBox == DATE_AFTER)
      {
        // A null upper bound leaves the range open above, from the start date.
        HySTime[] TimeRange = {csFromTime, null};
        m_csQueryCtlData.SetQueryEntryData(
          new HySQueryEntryData(csProjectQueryFieldNames, typeof(HySTime),
            HySQueryCompareMode.EQUALS, TimeRange));
      }
      // Text matching no mode adds no entry but still counts as success, so the search goes on
      // without a date condition for this field.
      return true;
    }

    /// <summary>
    ///   検索条件設定処理
    /// </summary>
    /// <returns></returns>
    private bool SetSearchCondition()
    {
      // 検索条件をクリア
      m_csQueryCtlData = new HySQueryCtlData();

      // メタデータのみを取得するように設定
      m_csQueryCtlData.SetIsMetaDataOnly(true);

      // 日付条件のチェック
      if (PeriodComboBox.SelectedIndex == 1)
      {
        // Index 1 is the only selection whose pickers PeriodComboBox_SelectedIndexChanged enables,
        // and the only one that adds a period date range. The mode still comes from the combo's
        // Text inside SetDateCondition.
        if (!SetDateCondition(McProjectQueryFieldNames.MODEL_PERIOD, PeriodFromDateTimePicker,
          PeriodToDateTimePicker, PeriodComboBox))
        {
          MessageBox.Show(MSG_ERROR_PERIOD_DATE, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Validation runs in a fixed order: period, registration, update. The first failure
          // returns at once, and the later groups and all text fields are skipped.
          return false;
        }
      }

      // The registration range counts only while its checkbox is ticked. Otherwise its pickers are
      // ignored even if they hold values.
      if (RegistDateCheckBox.Checked)
      {
        if (!SetDateCondition(McProjectQueryFieldNames.REGISTRATION_DATE, RegistStartDateTimePicker,
          RegistEndDateTimePicker, RegistDateComboBox))
        {
          MessageBox.Show(MSG_ERROR_REGIST_DATE, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
      }

      // Same rule for the update-date group.
      if (UpdateDateCheckBox.Checked)
      {
        if (!SetDateCondition(McProjectQueryFieldNames.UPDATE_DATE, UpdateStartDateTimePicker,
          UpdateEndDateTimePicker, UpdateDateComboBox))
        {
          MessageBox.Show(MSG_ERROR_UPDATE_DATE, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
      }

      // コントロールの値を取得
      var csProjectGroup = new HySString(ProjectGroupBox.Text);
      // Each box is wrapped in a HySString. Below, only values that compare unequal to the empty
      // string add an entry, so blank boxes put no restriction on the search.
      var csProject = new HySString(ProjectNameBox.Text);
      var csManager = new HySString(AdminNameBox.Text);
      var csKind = new HySString(KindBox.Text);
      var csTarget = new HySString(TargetBox.Text);
      var csModel = new HySString(ModelBox.Text);
      var csSubject = new HySString(SubjectBox.Text);
      var csSituation = new HySString(CaseNameBox.Text);
      var csThreshold1 = new HySString(Boundaries1Box.Text);
      var csThreshold2 = new HySString(Boundaries2Box.Text);
      var csThreshold3 = new HySString(Boundaries3Box.Text);
      var csThreshold4 = new HySString(Boundaries4Box.Text);
      var csThreshold5 = new HySString(Boundaries5Box.Text);
      var csCondition1 = new HySString(Condition1Box.Text);
      var csCondition2 = new HySString(Condition2Box.Text);
      var csCondition3 = new HySString(Condition3Box.Text);
      var csCondition4 = new HySString(Condition4Box.Text);
      var csCondition5 = new HySString(Condition5Box.Text);

      // 指定された値以外のproject検索条件を解除
      if (csProject != string.Empty)
      {
        // Text conditions use PARTMATCH, while the date entries above use EQUALS with a range
        // value.
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.PROJECT_NAME,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csProject));
      }

      // 指定された値以外のmanager検索条件を解除
      if (csManager != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MANAGER_NAME,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csManager));
      }

      // 指定された値以外のkind検索条件を解除
      if (csKind != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_TYPE,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csKind));
      }

      // 指定された値以外のtarget検索条件を解除
      if (csTarget != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_TARGET,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csTarget));
      }

      // 指定された値以外のmodel検索条件を解除
      if (csModel != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_CALC_TYPE,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csModel));
      }

      // 指定された値以外のsubject検索条件を解除
      if (csSubject != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_SUBJECT,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csSubject));
      }

      // 指定された値以外のsituation検索条件を解除
      if (csSituation != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_SITUATION,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csSituation));
      }

      // プロジェクト期間で検索
      if (PeriodComboBox.SelectedIndex == 1)
      {
        // Index 1 also requires the currently-in-development period type, next to the date range
        // added earlier. Index 2 requires the no-period type. Any other index adds no period-type
        // entry.
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_PERIOD_TYPE,
          typeof(McProjectInfData.ModelPeriodType),
          HySQueryCompareMode.PARTMATCH,
          McProjectInfData.ModelPeriodType.DEVELOP_NOW));
      }
      else if (PeriodComboBox.SelectedIndex == 2)
      {
        // 期間未指定
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.MODEL_PERIOD_TYPE,
          typeof(McProjectInfData.ModelPeriodType),
          HySQueryCompareMode.PARTMATCH,
          McProjectInfData.ModelPeriodType.NOTHING));
      }

      // 指定された値以外のthreshold検索条件を解除
      if (csThreshold1 != string.Empty)
      {
        // The five threshold boxes each map to their own field name. Each is optional and is added
        // only when not empty.
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.THRESHOLD_CONDITION1,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csThreshold1));
      }

      if (csThreshold2 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.THRESHOLD_CONDITION2,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csThreshold2));
      }

      if (csThreshold3 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.THRESHOLD_CONDITION3,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csThreshold3));
      }

      if (csThreshold4 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.THRESHOLD_CONDITION4,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csThreshold4));
      }

      if (csThreshold5 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.THRESHOLD_CONDITION5,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csThreshold5));
      }

      // 指定された値以外のcondition検索条件を解除
      if (csCondition1 != string.Empty)
      {
        // The five condition boxes follow the same one-box-per-field rule.
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.CONDITION1,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csCondition1));
      }

      if (csCondition2 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.CONDITION2,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csCondition2));
      }

      if (csCondition3 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.CONDITION3,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csCondition3));
      }

      if (csCondition4 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.CONDITION4,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csCondition4));
      }

      if (csCondition5 != string.Empty)
      {
        m_csQueryCtlData.SetQueryEntryData(new HySQueryEntryData(McProjectQueryFieldNames.CONDITION5,
          typeof(HySString), HySQueryCompareMode.PARTMATCH, csCondition5));
      }

      // Reaching here means every active date group passed its check. The text conditions
      // themselves cannot fail.
      return true;
    }

    /// <summary>
    ///   ComboBoxから日付型に変換する処理
    /// </summary>
    /// <param name="csControl"></param>
    /// <returns></returns>
    private HySTime GetTimeFromDateTimePicker(DateTimePicker csControl)
    {
      // Only the calendar date is kept. Whatever time of day the picker holds, the result is
      // midnight of that day, so two pickers set to the same day always compare equal in
      // CheckDateCondition.
      long csYear = csControl.Value.Year;
      long csMonth = csControl.Value.Month;
      long csDay = csControl.Value.Day;
      return HySCalendar.CreateTime(csYear, csMonth, csDay, 0, 0, 0);
    }

    /// <summary>
    /// Picker enabling follows the same index test as SetSearchCondition, so the period dates can
    /// be edited only when they will be used.
    /// </summary>
    private void PeriodComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (PeriodComboBox.SelectedIndex == 1)
      {
        PeriodFromDateTimePicker.Enabled = true;
        PeriodToDateTimePicker.Enabled = true;
      }
      else
      {
        PeriodFromDateTimePicker.Enabled = false;
        PeriodToDateTimePicker.Enabled = false;
      }
    }

    /// <summary>
    /// Casts the screen to McDotNetProjectCtlScreen and its viewer to HySDotNetViewer. The main
    /// form's Parent is passed as the control the help navigator opens against.
    /// </summary>
    private void Help_Button_Click(object sender, EventArgs e)
    {
      HySShowHelpNavigator
        .ShowHelpNavigator(
          HySShowHelpNavigator.NAV_MSG_PROJECT_0004,
          ((Control) ((HySDotNetViewer) ((McDotNetProjectCtlScreen) m_csScreen).GetViewer()).GetMainForm()).Parent);
    }
  }
}
