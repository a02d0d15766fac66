/*
 * Shows and edits the output settings of one model element in a Windows Forms dialog: an output
 * interval, a switch between overwriting one file (UpDate) and writing into a folder (Auto), and
 * three relative path names. The owning screen in m_csScreen first passes property info, initial
 * info and the element name through the three setters, and then EditParameter copies them into the
 * controls. FileOpen loads the controls from a CSV or XML file, and FileSave writes the control
 * values to an XML file. Neither of these changes the stored property info. ParaSet validates with
 * ParaSet_Check, writes changes back with ParaModify_Check, notifies the screen and closes. Cancel
 * closes without storing anything. The path fields hold paths relative to the data home and
 * project group folder, and the screen converts between relative and absolute paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSTools;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;


namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{

    /// <summary>
    /// Property form of the GIS file output model
    /// </summary>
    public class McDotNetGISFileOUTPropertyDetailForm : HySDotNetForm, McModelPropertyFormIF
    {

        /// <summary>Description shown in the folder selection dialog</summary>
        private static readonly string FOLDER_DLG_DESCRIPTION = MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.McStandardModelPropertyResources.ResourceManager.GetString("FILE_DLG_SELECT_FOLDER");


        #region Constructor
        /// <summary>
        /// Creates the controls only. No model data is shown until the setters below have run and
        /// EditParameter has been called.
        /// </summary>
        public McDotNetGISFileOUTPropertyDetailForm()
        {
            // The designer code sets no Checked value on either radio button, so which path fields
            // are enabled is decided only when EditParameter or FileOpen checks one of them.
            InitializeComponent();
        }
        #endregion

        #region Property information
        /// <summary>Sets the model property information</summary>
        /// <param name="csInfo">property information</param>
        public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // ParaModify_Check writes changed values into this same object.
            m_csPropertyInfo = csInfo;
        }

        /// <summary>Sets the model initial information</summary>
        /// <param name="csInfo">initial information</param>
        public void SetModelInitialInfo(McPropertyInfoRoot csInfo)
        {
            // Initial info is a fallback. EditParameter shows its ID fields only when property
            // info is null, and FileOpen uses it only to build the reader's property info in that
            // same case.
            m_csInitialInfo = csInfo;
        }

        /// <summary>
        /// EditParameter and ParaModify_Check call ToString on this name, so it must be set before
        /// either runs.
        /// </summary>
        public void SetElementName(HySString csElementName)
        {
            m_csElementName = csElementName;
        }

        /// <summary>Shows the current information on the form</summary>
        public void EditParameter()
        {
            // These locals pick the GetInfo overload by their type: double for the interval, long
            // for the mode switch and string for the three names. Each key must be read with the
            // type it was stored as.
            string  val_String = null;
            long    val_Int64 = 0;
            double  val_Double = 0;

            // SetElementName must have been called before this, since ToString is called on the
            // name.
            ModelName.Text = m_csElementName.ToString();

            // Property info takes priority over initial info. Each part that is null is shown as
            // an empty text.
            if (m_csPropertyInfo != null)
            {
                if (m_csPropertyInfo.GetID() == null)
                {
                    ModelId.Text = "";
                }
                else
                {
                    ModelId.Text = m_csPropertyInfo.GetID().ToString();
                }
                if (m_csPropertyInfo.GetModelName() == null)
                {
                    ModelKind.Text = "";
                }
                else
                {
                    ModelKind.Text = m_csPropertyInfo.GetModelName().ToString();
                }
                if (m_csPropertyInfo.GetFactoryID() == null)
                {
                    ModelKindID.Text = "";
                }
                else
                {
                    ModelKindID.Text = m_csPropertyInfo.GetFactoryID().ToString();
                }
            }
            else if (m_csInitialInfo != null)
            {
                // These are the same three identity fields as above, read from the initial info,
                // for an element whose property info has not been set.
                if (m_csInitialInfo.GetID() == null)
                {
                    ModelId.Text = "";
                }
                else
                {
                    ModelId.Text = m_csInitialInfo.GetID().ToString();
                }
                if (m_csInitialInfo.GetModelName() == null)
                {
                    ModelKind.Text = "";
                }
                else
                {
                    ModelKind.Text = m_csInitialInfo.GetModelName().ToString();
                }
                if (m_csInitialInfo.GetFactoryID() == null)
                {
                    ModelKindID.Text = "";
                }
                else
                {
                    ModelKindID.Text = m_csInitialInfo.GetFactoryID().ToString();
                }
            }

            // If the property info is missing or not a McModelPropertyInfo, the setting fields
            // keep their designer defaults. Initial info alone only fills the ID fields.
            McModelPropertyInfo csModelInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (csModelInfo != null)
            {
                // OUTTIME_LAG is written here as a literal, while the other keys come from
                // BelvolorStandardModelDefine. The same literal appears in FileOpen, FileSave and
                // ParaModify_Check, so a rename must be made in all four methods together.
                if (csModelInfo.GetInfo("OUTTIME_LAG", ref val_Double))
                {
                    // The stored interval must lie within 1 to 864000, or the NumericUpDown throws
                    // here.
                    Interval_UpDown.Value = (decimal)val_Double;
                }

                if (csModelInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref val_Int64))
                {
                    // 0 selects Auto. Any other value, or a missing switch, selects the overwrite
                    // mode. Setting Checked raises CheckedChanged, which enables the matching
                    // fields.
                    if (val_Int64 == 0)
                    {
                        Auto_RadioButton.Checked = true;
                    }
                    else
                    {
                        UpDate_RadioButton.Checked = true;
                    }
                }
                else
                {
                    UpDate_RadioButton.Checked = true;
                }

                // When a name key is absent, its text box keeps whatever it already held and is
                // not cleared. On a fresh form that is the designer text.
                if (csModelInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref val_String))
                {
                    OverWriteFileName_TextBox.Text = val_String;
                }

                if (csModelInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref val_String))
                {
                    WriteDirectory_TextBox.Text = val_String;
                }

                if (csModelInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref val_String))
                {
                    WriteFileName_TextBox.Text = val_String;
                }
            }
        }

        /// <summary>Window creation parameters</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // With the close box disabled, the form is closed through ParaSet or Cancel, which
                // are the handlers shown to call ClosedForm on the screen.
                CreateParams cp = base.CreateParams;

                //Disable the close box (CS_NOCLOSE)
                cp.ClassStyle |= 0x0200;

                return cp;
            }
        }

        /// <summary>
        /// Model property information
        /// </summary>
        private McPropertyInfoRoot m_csPropertyInfo = null;

        /// <summary>
        /// Model initial information
        /// </summary>
        private McPropertyInfoRoot m_csInitialInfo = null;

        /// <summary>
        /// Name of the element this form edits, as given to SetElementName. ModelName shows it, and
        /// ParaModify_Check compares the edited ModelName text against it to detect a rename.
        /// </summary>
        protected HySString m_csElementName = null;

        #endregion

        #region FileOpen_Click
        /// <summary>Reads the settings from an XML or CSV file</summary>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // Loading needs either property or initial info. Without both, the click does nothing.
            if ((m_csPropertyInfo != null) || (m_csInitialInfo != null))
            {
                // Clearing the name keeps the dialog from offering the file picked on an earlier
                // click.
                OpenFileDialog.FileName = "";
                // The filter only limits what the dialog lists. The format is decided later by the
                // file's extension, not by the chosen filter entry.
                OpenFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML_CSV;
                // Passing the form as owner makes the dialog modal to this form. A cancelled
                // dialog changes nothing, not even the FileName box.
                if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The path is shown even if the file turns out not to exist. A missing file
                    // leaves all settings unchanged.
                    FileName.Text = OpenFileDialog.FileName;

                    string val_FileName = OpenFileDialog.FileName;

                    HySFile csFile = new HySFile(new HySString(val_FileName));
                    if (csFile.Exist())
                    {
                        // The interval starts at 0, which lies outside the allowed range, so a CSV
                        // or XML file with no usable OUTTIME_LAG leads to an interval of 1 after
                        // the clamp below, not to the current value.
                        double val_Interval = 0;
                        // The defaults apply to any key the file does not contain. An overwrite
                        // value of 1 selects the single-file mode, as EditParameter does when the
                        // switch is missing. The empty names clear the text boxes below.
                        long   val_OverWrite = 1;
                        string val_OverWriteFileName = "";
                        string val_WriteDirectory = "";
                        string val_WriteFileName = "";

                        // Only the last four characters are checked, ignoring case. A file ending
                        // in neither ".csv" nor ".xml" still reaches the code below, so the form
                        // is reset to the defaults: interval 1, overwrite mode and empty names.
                        if (val_FileName.IndexOf(".csv", val_FileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // One buffer is reused for every line that ReadText returns.
                            HySString withwork_String = new HySString();

                            // Lines are read only when Open returns 0. Otherwise every value keeps
                            // its default.
                            if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                            {
                                // The loop ends when ReadText returns 0.
                                while (csFile.ReadText(ref withwork_String) != 0)
                                {
                                    // A CSV row is used only if it has exactly four
                                    // comma-separated fields and the first is "[P]". The value is
                                    // in the third field and the key in the fourth; the second
                                    // field is ignored. For example, "[P],x,3600,OUTTIME_LAG" sets
                                    // the interval to 3600. A value that contains a comma gives
                                    // more than four fields, so that row is skipped.
                                    string[] val_SaveOption = withwork_String.ToString().Split(',');
                                    if (val_SaveOption.Length == 4 && val_SaveOption[0] != "#")
                                    {
                                        if (val_SaveOption[0] == "[P]")
                                        {
                                            // Keys must match exactly, with no surrounding spaces.
                                            // A row such as "[P],x,3600, OUTTIME_LAG" matches none
                                            // of the five keys and is ignored.
                                            if (val_SaveOption[3].CompareTo("OUTTIME_LAG") == 0)
                                            {
                                                double val_OutModeOutValue = 0;
                                                // The value is parsed with the current culture. If
                                                // it cannot be parsed, the previous value stays.
                                                // When a key appears in several rows, the last row
                                                // that parses wins.
                                                if (double.TryParse(val_SaveOption[2].ToString(), out val_OutModeOutValue))
                                                {
                                                    val_Interval = val_OutModeOutValue;
                                                }
                                            }
                                            else if (val_SaveOption[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH) == 0)
                                            {
                                                // long.TryParse with its default style accepts only
                                                // whole numbers, so a field of "1.0" fails and the
                                                // switch keeps its previous value.
                                                long val_OutModeOutValue = 0;
                                                if (long.TryParse(val_SaveOption[2].ToString(), out val_OutModeOutValue) == true)
                                                {
                                                    val_OverWrite = val_OutModeOutValue;
                                                }
                                            }
                                            else if (val_SaveOption[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME) == 0)
                                            {
                                                // Name fields are taken as they stand, without
                                                // trimming. An empty third field, as in
                                                // "[P],x,,key", sets an empty name, which
                                                // ParaSet_Check later rejects in the selected mode.
                                                val_OverWriteFileName = val_SaveOption[2].ToString();
                                            }
                                            else if (val_SaveOption[3].CompareTo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME) == 0)
                                            {
                                                val_WriteDirectory = val_SaveOption[2].ToString();
                                            }
                                            else if (val_SaveOption[3].CompareTo(BelvolorStandardModelDefine.WRITE_FILE_NAME) == 0)
                                            {
                                                val_WriteFileName = val_SaveOption[2].ToString();
                                            }
                                        }
                                    }
                                }

                                // Close runs only after a successful Open. The parsed values are
                                // applied below even when no row matched.
                                csFile.Close();
                            }
                        }
                        else if (val_FileName.IndexOf(".xml", val_FileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // The XML file is read through HySXmlReader, and only the children of
                            // its root node are searched for property data.
                            HySXmlReader csXmlReader = new HySXmlReader(val_FileName);
                            HySXmlNode csRootNode = csXmlReader.GetRootNode();
                            HySXmlNodeList csXmlNodeList = null;

                            // Only the first PROPERTY child of the root is read. If there is none,
                            // the defaults below apply.
                            csXmlNodeList = csRootNode.GetChildNodeListByTagName(McDefine.xml_PROPERTY);

                            if (csXmlNodeList.GetCount() > 0)
                            {
                                HySString csXmlAttrName1 = new HySString();
                                HySString csXmlAttrName2 = new HySString();
                                // These are typed outputs for GetInfo on the loaded info, one per
                                // value kind, as in EditParameter.
                                long val_OutModeOutLFlg = 0;
                                double val_OutModeOutValue = 0;

                                string val_OutModeOutString = "";

                                // Property info wins over initial info, as in EditParameter. The
                                // test at the top of the handler ensures that at least one of them
                                // is not null here.
                                McPropertyInfoRoot csSrcInfo = (m_csPropertyInfo != null) ? m_csPropertyInfo : m_csInitialInfo;
                                // A new McPropertyInfo with the source's factory ID and kind
                                // receives the XML. Loading changes only the controls, never
                                // m_csPropertyInfo, so nothing is stored until ParaSet.
                                McPropertyInfo csInfo = new McPropertyInfo(csSrcInfo.GetFactoryID(), (HySObjectKind)csSrcInfo.GetModelKind());

                                // Any key for which GetInfo below returns false keeps its default
                                // from the top of this block.
                                csInfo.XmlIN(csXmlNodeList.GetNode(0));

                                if (csInfo.GetInfo("OUTTIME_LAG", ref val_OutModeOutValue))
                                {
                                    val_Interval = val_OutModeOutValue;
                                }

                                if (csInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref val_OutModeOutLFlg))
                                {
                                    val_OverWrite = val_OutModeOutLFlg;
                                }

                                // One string local is reused for all three names. Each result is
                                // copied into its own variable before the next GetInfo call
                                // overwrites it.
                                if (csInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref val_OutModeOutString))
                                {
                                    val_OverWriteFileName = val_OutModeOutString;
                                }

                                if (csInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref val_OutModeOutString))
                                {
                                    val_WriteDirectory = val_OutModeOutString;
                                }

                                if (csInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref val_OutModeOutString))
                                {
                                    val_WriteFileName = val_OutModeOutString;
                                }
                            }
                        }

                        // Clamp to the NumericUpDown range of 1 to 864000, because its Value
                        // setter throws for anything outside it. For example, -5 becomes 1 and
                        // 900000 becomes 864000.
                        if (val_Interval <= 0)
                        {
                            val_Interval = 1;
                        }
                        else if (val_Interval > 864000)
                        {
                            val_Interval = 864000;
                        }
                        Interval_UpDown.Value = (decimal)val_Interval;

                        // This uses the same encoding as EditParameter: 0 selects Auto, and any
                        // other parsed value, such as 2 or -1, selects the overwrite mode.
                        if (val_OverWrite == 0)
                        {
                            Auto_RadioButton.Checked = true;
                        }
                        else
                        {
                            UpDate_RadioButton.Checked = true;
                        }

                        // All three names are written even when they belong to the mode that is
                        // not selected, so switching modes afterwards shows the loaded values.
                        OverWriteFileName_TextBox.Text = val_OverWriteFileName;
                        WriteDirectory_TextBox.Text = val_WriteDirectory;
                        WriteFileName_TextBox.Text = val_WriteFileName;
                    }
                }
            }
        }
        #endregion

        #region FileSave_Click
        /// <summary>Saves the settings to an XML file</summary>
        private void FileSave_Click(object sender, EventArgs e)
        {
            // ParaSet_Check returns true when a value is invalid. The invalid fields are already
            // colored red, and nothing is saved.
            if (ParaSet_Check() == true)
            {
                return;
            }

            // Saving needs property info, because each key's description and kind are copied from
            // it. With only initial info present, the click does nothing after validation.
            if (m_csPropertyInfo != null)
            {
                // The last opened or saved path, shown in FileName, is offered as the default
                // name.
                SaveFileDialog.FileName = FileName.Text;
                SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML;
                if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string val_FileName = SaveFileDialog.FileName;
                    // The comparison is ordinal and case-sensitive. A name not ending exactly in
                    // the resource extension gets that extension appended.
                    if (val_FileName.Substring(val_FileName.Length-4 , 4) != McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML)
                    {
                        // A name whose last four characters differ from the resource extension
                        // only in case still gets the extension appended, because the comparison
                        // above is case-sensitive.
                        val_FileName = val_FileName + McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML;
                    }
                    // The path shown is the one actually written, including any appended
                    // extension.
                    FileName.Text = val_FileName;
                    HySXmlWriter csXmlWriter = new HySXmlWriter(val_FileName);
                    // The root element is named PropertyRoot, and one property node is appended to
                    // it below.
                    HySXmlNode csRootNode = csXmlWriter.CreateRoot("PropertyRoot");

                    // This is a static setting, so it is made before csInfo.XmlOUT below writes
                    // the node.
                    McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
                    // The new property info holds only the five keys copied below. Each key is
                    // added only if the element's property info defines its type, so the saved
                    // file keeps the same descriptions and value kinds.
                    McPropertyInfo csInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                    // The description and kind are overwritten by each GetInfoType call and passed
                    // straight to AddInfoType, so every saved key carries its own description and
                    // kind.
                    HySString val_InfoName = new HySString();
                    HySString val_InfoDescription = new HySString();
                    McDefine.ValKind val_InfoKind = McDefine.ValKind.NONE;
                    long val_OutModeOutLFlg = 0;
                    double val_OutModeOutValue = 0;

                    string val_OutModeOutString = "";

                    val_InfoName = new HySString("OUTTIME_LAG");
                    // The element's info is only read here. The values come from the controls, so
                    // edits not yet applied are saved as well, while m_csPropertyInfo keeps its
                    // old values until ParaSet.
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                    {
                        csInfo.AddInfoType(val_InfoName, val_InfoDescription, val_InfoKind);

                        // The interval is taken from the control, not from the stored info, and is
                        // saved as a double to match the double read in FileOpen and
                        // EditParameter.
                        val_OutModeOutValue = (double)Interval_UpDown.Value;
                        csInfo.SetInfo(val_InfoName, val_OutModeOutValue);
                    }

                    val_InfoName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                    {
                        csInfo.AddInfoType(val_InfoName, val_InfoDescription, val_InfoKind);

                        if (UpDate_RadioButton.Checked == true)
                        {
                            // UpDate is stored as 1 and Auto as 0, the same encoding that FileOpen
                            // and EditParameter read.
                            val_OutModeOutLFlg = 1;
                        }
                        else
                        {
                            val_OutModeOutLFlg = 0;
                        }

                        // The switch is saved as a long, which matches the long that FileOpen and
                        // EditParameter read.
                        csInfo.SetInfo(val_InfoName, val_OutModeOutLFlg);
                    }

                    val_InfoName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                    {
                        csInfo.AddInfoType(val_InfoName, val_InfoDescription, val_InfoKind);

                        // The names of both modes are saved whichever mode is selected, just as
                        // FileOpen fills all three boxes.
                        val_OutModeOutString = OverWriteFileName_TextBox.Text;
                        csInfo.SetInfo(val_InfoName, val_OutModeOutString);
                    }

                    val_InfoName = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                    {
                        csInfo.AddInfoType(val_InfoName, val_InfoDescription, val_InfoKind);

                        val_OutModeOutString = WriteDirectory_TextBox.Text;
                        csInfo.SetInfo(val_InfoName, val_OutModeOutString);
                    }

                    val_InfoName = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                    {
                        csInfo.AddInfoType(val_InfoName, val_InfoDescription, val_InfoKind);

                        val_OutModeOutString = WriteFileName_TextBox.Text;
                        csInfo.SetInfo(val_InfoName, val_OutModeOutString);
                    }

                    // XmlOUT builds the property node through the writer, and the result is
                    // attached under PropertyRoot.
                    csRootNode.AppendChild(csInfo.XmlOUT(ref csXmlWriter));

                    csXmlWriter.Save();
                }
            }
        }
        #endregion

        #region ParaSet_Click
        /// <summary>Applies the settings and closes the form</summary>
        private void ParaSet_Click(object sender, EventArgs e)
        {
            // Both flags are filled by ParaModify_Check, which clears them before it compares
            // anything.
            bool bChangeFlg1 = false;
            bool bChangeFlg2 = false;

            // Validation runs first. On failure the form stays open with the red fields showing,
            // ParaModify_Check is not reached, and nothing is stored.
            if (ParaSet_Check() == true)
            {
                return;
            }

            // With bSetFlg true, changed values are written into m_csPropertyInfo. bChangeFlg2 is
            // set when any of the five settings changed, and leads to a full PropertyInfoSet.
            // bChangeFlg1 alone, for example after only the element name changed, just raises the
            // property event.
            if (ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2) == true)
            {
                if (bChangeFlg2 == true)
                {
                    ((McDotNetGISFileOUTScreen)m_csScreen).PropertyInfoSet(true);
                }
                else if (bChangeFlg1 == true)
                {
                    ((McDotNetGISFileOUTScreen)m_csScreen).ReqPropertyInfoSetEvent();
                }
            }

            // Close runs before the screen is told through ClosedForm, in the same order as
            // Cancel, and it runs whether or not anything changed.
            this.Close();

            ((McDotNetGISFileOUTScreen)m_csScreen).ClosedForm();
        }
        #endregion

        #region Cancel_Click

        /// <summary>Closes the form without applying the settings</summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is compared or stored, so any edits in the controls are dropped and
            // m_csPropertyInfo stays as it was.
            this.Close();
            ((McDotNetGISFileOUTScreen)m_csScreen).ClosedForm();
        }
        #endregion

        #region ParaSet_Check
        /// <summary>Checks the entered values</summary>
        /// <returns>true if an entered value is invalid</returns>
        public bool ParaSet_Check()
        {
            // Backslash and '.' are not in this list, so relative paths such as "out\a.gis" or
            // "..\a.gis" pass. '/' and ':' are rejected, so "C:\a.gis" is marked invalid.
            string strCheckWord = "/:,;*?\"<>|";

            // Every check runs instead of stopping at the first failure, so all invalid fields
            // turn red at once.
            bool bCheck = false;

            // The control's own range is 1 to 864000, so this test matches its limits. It mainly
            // keeps the red marking consistent with the other fields.
            double val_OutModeOutValue = (double)Interval_UpDown.Value;
            // Only the fields of the selected mode are checked and recolored. Fields of the other
            // mode keep whatever color they had.
            if (0 < val_OutModeOutValue && val_OutModeOutValue <= 864000)
            {
                // Color.Empty resets the back color, so the control goes back to its default look
                // after an earlier failure.
                Interval_UpDown.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                Interval_UpDown.BackColor = System.Drawing.Color.Red;
                bCheck = true;
            }
            if (UpDate_RadioButton.Checked == true)
            {
                // Empty text counts as invalid. For example, "out.gis" passes, while "a;b.gis" or
                // "out*.gis" turns the box red.
                if ((OverWriteFileName_TextBox.Text == "") || (OverWriteFileName_TextBox.Text.IndexOfAny(strCheckWord.ToCharArray()) != -1))
                {
                    OverWriteFileName_TextBox.BackColor = System.Drawing.Color.Red;
                    bCheck = true;
                }
                else
                {
                    OverWriteFileName_TextBox.BackColor = System.Drawing.Color.Empty;
                }
            }
            if (Auto_RadioButton.Checked == true)
            {
                // In Auto mode both the folder and the file name are required. Each is checked on
                // its own, so both can turn red together.
                if ((WriteDirectory_TextBox.Text == "") || (WriteDirectory_TextBox.Text.IndexOfAny(strCheckWord.ToCharArray()) != -1))
                {
                    WriteDirectory_TextBox.BackColor = System.Drawing.Color.Red;
                    bCheck = true;
                }
                else
                {
                    WriteDirectory_TextBox.BackColor = System.Drawing.Color.Empty;
                }
                if ((WriteFileName_TextBox.Text == "") || (WriteFileName_TextBox.Text.IndexOfAny(strCheckWord.ToCharArray()) != -1))
                {
                    WriteFileName_TextBox.BackColor = System.Drawing.Color.Red;
                    bCheck = true;
                }
                else
                {
                    WriteFileName_TextBox.BackColor = System.Drawing.Color.Empty;
                }
            }

            return bCheck;
        }
        #endregion

        #region ParaModify_Check
        /// <summary>
        /// Compares the entered values with the property information and optionally stores them
        /// </summary>
        /// <returns>true if a value was changed</returns>
        public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
        {
            // Compares the form with the stored values and optionally writes changes back. Each
            // key is handled only if the property info defines its type. The val_Info* locals hold
            // the form values, and the plain val_* locals hold the stored ones. With bSetFlg false
            // it only reports.
            HySString val_InfoName = null;
            // The description and kind returned by GetInfoType are not used here. The call only
            // tests whether the key is defined.
            HySString val_InfoDescription = new HySString();
            McDefine.ValKind val_InfoKind = McDefine.ValKind.NONE;
            // The stored-value locals start at 0 or an empty string, and GetInfo fills them with
            // the value held in the property info.
            double val_OutModeOutValue = 0;
            double val_InfoOutModeOutValue;
            long val_OutModeOutLFlg = 0;
            long val_InfoOutModeOutLFlg;
            string val_OutModeOutString = "";
            string val_InfoOutModeOutString;
            bool bRet = false;

            bChangeFlg1 = false;
            bChangeFlg2 = false;

            // With no property info, nothing is compared, a renamed element is not reported, and
            // the result is false.
            if (m_csPropertyInfo != null)
            {
                val_InfoName = new HySString("OUTTIME_LAG");
                if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                {
                    // Doubles are compared exactly. A stored 3600 against 3600 in the control
                    // reports no change, while a stored 3600.5 against 3600 reports one and, with
                    // bSetFlg, stores 3600.
                    val_InfoOutModeOutValue = (double)Interval_UpDown.Value;
                    ((McModelPropertyInfo)m_csPropertyInfo).GetInfo(val_InfoName, ref val_OutModeOutValue);
                    if (val_InfoOutModeOutValue != val_OutModeOutValue)
                    {
                        if (bSetFlg == true)
                        {
                            ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(val_InfoName, val_InfoOutModeOutValue);
                        }
                        bRet = true;
                        bChangeFlg1 = true;
                    }
                }

                val_InfoName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
                if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                {
                    // Encoding of the switch, as used everywhere else in the form: 0 is Auto
                    // (numbered files in a folder), 1 is overwriting a single file.
                    val_InfoOutModeOutLFlg = 1;
                    if (Auto_RadioButton.Checked == true)
                    {
                        val_InfoOutModeOutLFlg = 0;
                    }
                    ((McModelPropertyInfo)m_csPropertyInfo).GetInfo(val_InfoName, ref val_OutModeOutLFlg);
                    // The form only produces 0 or 1. A stored switch of 2 is therefore reported as
                    // changed even when overwrite is selected, and with bSetFlg it is rewritten as
                    // 1.
                    if (val_InfoOutModeOutLFlg != val_OutModeOutLFlg)
                    {
                        if (bSetFlg == true)
                        {
                            ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(val_InfoName, val_InfoOutModeOutLFlg);
                        }
                        bRet = true;
                        bChangeFlg1 = true;
                    }
                }

                val_InfoName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
                if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                {
                    val_InfoOutModeOutString = OverWriteFileName_TextBox.Text;
                    ((McModelPropertyInfo)m_csPropertyInfo).GetInfo(val_InfoName, ref val_OutModeOutString);
                    // String comparison is ordinal and case-sensitive, so changing only the case
                    // of a name, such as "Out" to "out", counts as a change.
                    if (val_InfoOutModeOutString != val_OutModeOutString)
                    {
                        if (bSetFlg == true)
                        {
                            ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(val_InfoName, val_InfoOutModeOutString);
                        }
                        bRet = true;
                        bChangeFlg1 = true;
                    }
                }

                val_InfoName = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
                if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                {
                    val_InfoOutModeOutString = WriteDirectory_TextBox.Text;
                    ((McModelPropertyInfo)m_csPropertyInfo).GetInfo(val_InfoName, ref val_OutModeOutString);
                    if (val_InfoOutModeOutString != val_OutModeOutString)
                    {
                        if (bSetFlg == true)
                        {
                            ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(val_InfoName, val_InfoOutModeOutString);
                        }
                        bRet = true;
                        bChangeFlg1 = true;
                    }
                }

                val_InfoName = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
                if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(val_InfoName, ref val_InfoDescription, ref val_InfoKind))
                {
                    val_InfoOutModeOutString = WriteFileName_TextBox.Text;
                    ((McModelPropertyInfo)m_csPropertyInfo).GetInfo(val_InfoName, ref val_OutModeOutString);
                    if (val_InfoOutModeOutString != val_OutModeOutString)
                    {
                        if (bSetFlg == true)
                        {
                            ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(val_InfoName, val_InfoOutModeOutString);
                        }
                        bRet = true;
                        bChangeFlg1 = true;
                    }
                }

                // bChangeFlg2 only reports changes that were actually stored, so it stays false
                // when bSetFlg is false.
                if (bSetFlg == true)
                {
                    if (bRet == true)
                    {
                        bChangeFlg2 = true;
                    }
                }

                // A new name is applied to the graphics element shown by the screen, not to
                // m_csElementName.
                if (m_csElementName.ToString() != ModelName.Text)
                {
                    // This check comes after bChangeFlg2 has been decided, so a rename on its own
                    // sets bChangeFlg1 and the return value but never bChangeFlg2.
                    if (bSetFlg == true)
                    {
                        ((McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement()).SetElementName(new HySString(ModelName.Text));
                    }
                    bRet = true;
                    bChangeFlg1 = true;
                }
            }

            // True when any key or the name differs, whether or not bSetFlg stored the change.
            return bRet;
        }
        #endregion

        /// <summary>
        /// Keeps the first tab page selected
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second tab cannot stay selected; choosing it switches straight back to the
            // first.
            if (TabControl1.SelectedTab == TabPage2)
            {
                // Setting SelectedTab raises SelectedIndexChanged again, but TabPage1 is then
                // selected and the test fails, so the handler does not loop.
                TabControl1.SelectedTab = TabPage1;
            }
        }

        #region TabControl_DrawItem
        /// <summary>
        /// Draws the tab headers
        /// </summary>
        private void TabControl_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // TabControl1 uses OwnerDrawFixed, so this handler paints every tab header, and the
            // sender is always that tab control.
            TabControl oTab = ((TabControl)sender);
            string stitle = oTab.TabPages[e.Index].Text;
            // Header text is drawn in black for every tab, selected or not.
            Brush _forecolor = new SolidBrush(System.Drawing.Color.Black);
            Font titleFont;
            Brush _backColor;
            if (e.State == DrawItemState.Selected)
            {
                // Draw a different background color, and don't paint a focus rectangle.
                _backColor = new SolidBrush(System.Drawing.Color.White);
                // The selected tab gets a bold title on white. The others use their page's back
                // color and a regular font.
                titleFont = new Font(oTab.TabPages[e.Index].Font, FontStyle.Bold);
            }
            else
            {
                _backColor = new SolidBrush(oTab.TabPages[e.Index].BackColor);
                titleFont = new Font(oTab.TabPages[e.Index].Font, FontStyle.Regular);
            }
            Rectangle _tabBounds;
            _tabBounds = e.Bounds;
            // The text is drawn one pixel lower than the background, which fills the original
            // bounds.
            _tabBounds.Y += 1;
            // Centering in both directions places the title in the middle of the shifted
            // rectangle.
            StringFormat _sf = new StringFormat();
            _sf.Alignment = StringAlignment.Center;
            _sf.LineAlignment = StringAlignment.Center;
            // The background is filled first so the text drawn after it stays visible.
            e.Graphics.FillRectangle(_backColor, e.Bounds);
            e.Graphics.DrawString(stitle, titleFont, _forecolor, _tabBounds, _sf);
            // The brushes, font and format are created on every draw, so they are disposed here
            // each time.
            _sf.Dispose();
            titleFont.Dispose();
            _backColor.Dispose();
            _forecolor.Dispose();
            stitle = null;

        }
        #endregion

        #region ActiveEvent
        /// <summary>Notifies the screen that the form became active</summary>
        private void ActiveEvent(System.Object sender, EventArgs e)
        {
            ((HySDotNetScreen)(m_csScreen)).NoticeActive();
        }
        #endregion

        #region DeActiveEvent
        /// <summary>Notifies the screen that the form became inactive</summary>
        private void DeActiveEvent(System.Object sender, EventArgs e)
        {
            ((HySDotNetScreen)(m_csScreen)).NoticeDeActive();
        }
        #endregion

        #region Help_Button_Click
        /// <summary>
        /// Shows the help
        /// </summary>
        private void Help_Button_Click(System.Object sender, EventArgs e)
        {
            // The help topic is chosen by a fixed navigator key, and the form's parent is passed
            // with it.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0024 , this.Parent);
        }
        #endregion

        /// <summary>
        /// Picks the single file for the overwrite mode and stores it in the text box as a path
        /// relative to the project group folder.
        /// </summary>
        private void SelectFileName_Click(object sender, EventArgs e)
        {
            // The dialog starts in "<data home>\<project group>\OutputData" if that folder exists,
            // otherwise in the data home.
            string strTemp = ((McDotNetGISFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString()+ "\\"+((McDotNetGISFileOUTScreen)m_csScreen).GetProjectGroupName().ToString();

            strTemp +=  "\\OutputData";

            if (System.IO.Directory.Exists(strTemp) == false)
            {
                strTemp = ((McDotNetGISFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString();
            }

            // The start folder is set before the file name below, which may point somewhere else
            // when the text box already holds a path.
            SaveFileDialog.InitialDirectory = strTemp;

            if (OverWriteFileName_TextBox.Text != "")
            {
                // The stored name is relative to the project group folder, and GetFullPath
                // resolves ".." segments. For example, home "D", group "G" and text "..\x.gis"
                // give "D\x.gis". The name is pre-filled only if its parent folder exists.
                strTemp = ((McDotNetGISFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString() + "\\" + ((McDotNetGISFileOUTScreen)m_csScreen).GetProjectGroupName().ToString() + "\\" + OverWriteFileName_TextBox.Text;

                strTemp = System.IO.Path.GetFullPath(strTemp);

                // GetParent is applied to the full path, so the folder tested is the one that
                // would hold the file.
                if (System.IO.Directory.Exists(System.IO.Directory.GetParent(strTemp).ToString()) == true)
                {
                    SaveFileDialog.FileName = System.IO.Path.GetFullPath(strTemp);
                }
            }
            // SaveFileDialog is shared with FileSave. When the text box is empty, the dialog keeps
            // whatever FileName it was last given.
            SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_D2GIS;
            // A cancelled dialog leaves the text box unchanged.
            if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                HySString csOutString = new HySString(SaveFileDialog.FileName);
                HySString csRelativePath = new HySString();
                ((McDotNetGISFileOUTScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(csOutString, ref csRelativePath);
                // The screen converts the absolute choice back into a path relative to the project
                // group, which is the form that the rest of the form and the stored info use.
                OverWriteFileName_TextBox.Text = csRelativePath.ToString();
            }
        }

        /// <summary>
        /// Picks the output folder for Auto mode and stores it relative to the project group
        /// folder.
        /// </summary>
        private void SelectFolder_Click(object sender, EventArgs e)
        {
            // Any exception, for example from GetFullPath on an invalid path in the text box, is
            // swallowed, and the text box stays unchanged.
            try
            {
                FolderBrowserDialog FolderBrowserDialog1 = new FolderBrowserDialog();
                FolderBrowserDialog1.Description = FOLDER_DLG_DESCRIPTION;
                // The base folder is the data home plus the project group, without the OutputData
                // subfolder that SelectFileName tries first.
                string strTemp = ((McDotNetGISFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString() + "\\" + ((McDotNetGISFileOUTScreen)m_csScreen).GetProjectGroupName().ToString();
                if (WriteDirectory_TextBox.Text != "")
                {
                    // The stored folder is relative to the project group folder.
                    strTemp = strTemp + "\\" + WriteDirectory_TextBox.Text;
                    strTemp = System.IO.Path.GetFullPath(strTemp);
                }
                // With an empty text box, the dialog starts in the project group folder itself.
                FolderBrowserDialog1.SelectedPath = strTemp;
                if (FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    HySString csOutString = new HySString(FolderBrowserDialog1.SelectedPath);
                    HySString csRelativePath = new HySString();
                    ((McDotNetGISFileOUTScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(csOutString, ref csRelativePath);
                    WriteDirectory_TextBox.Text = csRelativePath.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In overwrite mode only the single file name and its picker can be used. The Auto fields
        /// are disabled but keep their text.
        /// </summary>
        private void UpDate_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button losing and the button gaining the check.
            // Only the newly checked one changes which fields are enabled.
            if (((RadioButton)sender).Checked == true)
            {
                OverWriteFileName_TextBox.Enabled = true;
                SelectFileName.Enabled = true;

                WriteDirectory_TextBox.Enabled = false;
                SelectFolder.Enabled = false;
                WriteFileName_TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// In Auto mode the folder, its picker and the file name can be used. The overwrite name is
        /// disabled but keeps its text, so FileSave and ParaModify_Check still read it.
        /// </summary>
        private void Auto_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked  == true)
            {
                OverWriteFileName_TextBox.Enabled = false;
                SelectFileName.Enabled = false;

                WriteDirectory_TextBox.Enabled = true;
                SelectFolder.Enabled = true;
                WriteFileName_TextBox.Enabled = true;
            }
        }

        #region Designer

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        /// <summary>
        /// FileSave and SelectFileName share this dialog, so a name set by one can appear as the
        /// start name in the other.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.TextBox WriteFileName_TextBox;
        /// <summary>
        /// Holds the output interval. Its designer range of 1 to 864000 is why every path that sets
        /// Value must keep the value inside that range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown Interval_UpDown;
        /// <summary>
        /// Read-only display of the settings file last opened or saved. FileSave offers it as the
        /// default name.
        /// </summary>
        private System.Windows.Forms.TextBox FileName;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox WriteDirectory_TextBox;
        private System.Windows.Forms.Label LabelModelInitial;
        private System.Windows.Forms.Button SelectFolder;
        private System.Windows.Forms.TextBox OverWriteFileName_TextBox;
        private System.Windows.Forms.Label LabelFileName;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button ParaSet;
        private System.Windows.Forms.Button FileSave;
        private System.Windows.Forms.Button SelectFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton Auto_RadioButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.TabPage TabPage1;
        private System.Windows.Forms.RadioButton UpDate_RadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabelModelProperty;
        /// <summary>
        /// Grid on the second tab, which the selection handler never lets stay in view.
        /// </summary>
        private System.Windows.Forms.DataGridView ModelInitialDataGridView;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage TabPage2;
        private System.Windows.Forms.Button FileOpen;
        private System.Windows.Forms.TextBox ModelKindID;
        private System.Windows.Forms.TextBox ModelKind;
        private System.Windows.Forms.Label LabelModelKind;
        private System.Windows.Forms.Label LabelModelKindID;
        private System.Windows.Forms.TextBox ModelId;
        /// <summary>
        /// The element name is the only editable one of the four identity boxes, because the other
        /// three are read-only. A change here is stored by ParaModify_Check as a rename.
        /// </summary>
        private System.Windows.Forms.TextBox ModelName;
        private System.Windows.Forms.Label LabelModelName;
        private System.Windows.Forms.Label LabelModelId;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Releases the resources in use
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, and the base class is always
            // called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Interval_UpDown is limited to 1 to 864000 and starts at 3600. FileOpen and ParaSet_Check
        /// use the same bounds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetGISFileOUTPropertyDetailForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ModelKindID = new System.Windows.Forms.TextBox();
            this.ModelKind = new System.Windows.Forms.TextBox();
            this.LabelModelKind = new System.Windows.Forms.Label();
            this.LabelModelKindID = new System.Windows.Forms.Label();
            this.ModelId = new System.Windows.Forms.TextBox();
            this.ModelName = new System.Windows.Forms.TextBox();
            this.LabelModelName = new System.Windows.Forms.Label();
            this.LabelModelId = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.TextBox();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.FileSave = new System.Windows.Forms.Button();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.Interval_UpDown = new System.Windows.Forms.NumericUpDown();
            this.WriteFileName_TextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.WriteDirectory_TextBox = new System.Windows.Forms.TextBox();
            this.SelectFolder = new System.Windows.Forms.Button();
            this.OverWriteFileName_TextBox = new System.Windows.Forms.TextBox();
            this.SelectFileName = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Auto_RadioButton = new System.Windows.Forms.RadioButton();
            this.UpDate_RadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelModelProperty = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.ModelInitialDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelModelInitial = new System.Windows.Forms.Label();
            this.FileOpen = new System.Windows.Forms.Button();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Interval_UpDown)).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.RestoreDirectory = true;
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
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.TabStop = false;
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // LabelFileName
            // 
            resources.ApplyResources(this.LabelFileName, "LabelFileName");
            this.LabelFileName.Name = "LabelFileName";
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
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
            // FileSave
            // 
            resources.ApplyResources(this.FileSave, "FileSave");
            this.FileSave.Name = "FileSave";
            this.FileSave.UseVisualStyleBackColor = true;
            this.FileSave.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // TabControl1
            // 
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControl_DrawItem);
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.Color.Transparent;
            this.TabPage1.Controls.Add(this.label6);
            this.TabPage1.Controls.Add(this.Interval_UpDown);
            this.TabPage1.Controls.Add(this.WriteFileName_TextBox);
            this.TabPage1.Controls.Add(this.label5);
            this.TabPage1.Controls.Add(this.WriteDirectory_TextBox);
            this.TabPage1.Controls.Add(this.SelectFolder);
            this.TabPage1.Controls.Add(this.OverWriteFileName_TextBox);
            this.TabPage1.Controls.Add(this.SelectFileName);
            this.TabPage1.Controls.Add(this.label4);
            this.TabPage1.Controls.Add(this.label3);
            this.TabPage1.Controls.Add(this.label2);
            this.TabPage1.Controls.Add(this.Auto_RadioButton);
            this.TabPage1.Controls.Add(this.UpDate_RadioButton);
            this.TabPage1.Controls.Add(this.label1);
            this.TabPage1.Controls.Add(this.LabelModelProperty);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // Interval_UpDown
            // 
            resources.ApplyResources(this.Interval_UpDown, "Interval_UpDown");
            this.Interval_UpDown.Maximum = new decimal(new int[] {
            864000,
            0,
            0,
            0});
            this.Interval_UpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Interval_UpDown.Name = "Interval_UpDown";
            this.Interval_UpDown.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // WriteFileName_TextBox
            // 
            resources.ApplyResources(this.WriteFileName_TextBox, "WriteFileName_TextBox");
            this.WriteFileName_TextBox.Name = "WriteFileName_TextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // WriteDirectory_TextBox
            // 
            resources.ApplyResources(this.WriteDirectory_TextBox, "WriteDirectory_TextBox");
            this.WriteDirectory_TextBox.Name = "WriteDirectory_TextBox";
            // 
            // SelectFolder
            // 
            resources.ApplyResources(this.SelectFolder, "SelectFolder");
            this.SelectFolder.Name = "SelectFolder";
            this.SelectFolder.UseVisualStyleBackColor = true;
            this.SelectFolder.Click += new System.EventHandler(this.SelectFolder_Click);
            // 
            // OverWriteFileName_TextBox
            // 
            resources.ApplyResources(this.OverWriteFileName_TextBox, "OverWriteFileName_TextBox");
            this.OverWriteFileName_TextBox.Name = "OverWriteFileName_TextBox";
            // 
            // SelectFileName
            // 
            resources.ApplyResources(this.SelectFileName, "SelectFileName");
            this.SelectFileName.Name = "SelectFileName";
            this.SelectFileName.UseVisualStyleBackColor = true;
            this.SelectFileName.Click += new System.EventHandler(this.SelectFileName_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Auto_RadioButton
            // 
            resources.ApplyResources(this.Auto_RadioButton, "Auto_RadioButton");
            this.Auto_RadioButton.Name = "Auto_RadioButton";
            this.Auto_RadioButton.UseVisualStyleBackColor = true;
            this.Auto_RadioButton.CheckedChanged += new System.EventHandler(this.Auto_RadioButton_CheckedChanged);
            // 
            // UpDate_RadioButton
            // 
            resources.ApplyResources(this.UpDate_RadioButton, "UpDate_RadioButton");
            this.UpDate_RadioButton.Name = "UpDate_RadioButton";
            this.UpDate_RadioButton.UseVisualStyleBackColor = true;
            this.UpDate_RadioButton.CheckedChanged += new System.EventHandler(this.UpDate_RadioButton_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelModelProperty
            // 
            resources.ApplyResources(this.LabelModelProperty, "LabelModelProperty");
            this.LabelModelProperty.Name = "LabelModelProperty";
            // 
            // TabPage2
            // 
            this.TabPage2.BackColor = System.Drawing.Color.Transparent;
            this.TabPage2.Controls.Add(this.ModelInitialDataGridView);
            this.TabPage2.Controls.Add(this.LabelModelInitial);
            resources.ApplyResources(this.TabPage2, "TabPage2");
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // ModelInitialDataGridView
            // 
            this.ModelInitialDataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.ModelInitialDataGridView, "ModelInitialDataGridView");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ModelInitialDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ModelInitialDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModelInitialDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.ModelInitialDataGridView.Name = "ModelInitialDataGridView";
            this.ModelInitialDataGridView.RowHeadersVisible = false;
            this.ModelInitialDataGridView.RowTemplate.ErrorText = "入力値が誤っています。";
            this.ModelInitialDataGridView.RowTemplate.Height = 20;
            this.ModelInitialDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // LabelModelInitial
            // 
            resources.ApplyResources(this.LabelModelInitial, "LabelModelInitial");
            this.LabelModelInitial.Name = "LabelModelInitial";
            // 
            // FileOpen
            // 
            resources.ApplyResources(this.FileOpen, "FileOpen");
            this.FileOpen.Name = "FileOpen";
            this.FileOpen.UseVisualStyleBackColor = true;
            this.FileOpen.Click += new System.EventHandler(this.FileOpen_Click);
            // 
            // McDotNetGISFileOUTPropertyDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ModelKindID);
            this.Controls.Add(this.ModelKind);
            this.Controls.Add(this.LabelModelKind);
            this.Controls.Add(this.LabelModelKindID);
            this.Controls.Add(this.ModelId);
            this.Controls.Add(this.ModelName);
            this.Controls.Add(this.LabelModelName);
            this.Controls.Add(this.LabelModelId);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.LabelFileName);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ParaSet);
            this.Controls.Add(this.FileSave);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.FileOpen);
            this.MaximizeBox = false;
            this.Name = "McDotNetGISFileOUTPropertyDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Interval_UpDown)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
