/*
 * Lets the user choose an XML parameter file relative to the project group directory, check it,
 * and store the accepted relative path. The caller must call SetCellPropertyScreen and
 * SetXmlFileName before the buttons are used, because both handlers use those fields without null
 * checks. FileSelect_Click only fills the text box with a project-relative path. ParaSet_Click
 * rebuilds the full path, checks the file's structure, and on success writes the text into the
 * caller's own HySString and closes with OK. On any failed check the text box turns red and the
 * form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McDotNetModelCellPropertyPortDetailForm : HySDotNetForm
    {
        /// <summary>
        /// This is the HySString object passed in by the caller, not a copy, so a successful Set
        /// changes the caller's value in place through SetChar.
        /// </summary>
        private HySString m_csXmlFileName = null;
        /// <summary>
        /// Supplies the project group directory and the absolute-to-relative path conversion that
        /// both file buttons depend on.
        /// </summary>
        private McDotNetModelCellPropertyScreenBase m_csCllPrptyScreen = null;

        public McDotNetModelCellPropertyPortDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// セルプロパティ画面オブジェクトの参照設定
        /// </summary>
        /// <param name="csCllPrptyScreen">セルプロパティ画面オブジェクト</param>
        public void SetCellPropertyScreen(McDotNetModelCellPropertyScreenBase csCllPrptyScreen)
        {
            m_csCllPrptyScreen = csCllPrptyScreen;
        }


        /// <summary>
        /// XMLファイル設定
        /// </summary>
        /// <param name="csXmlFileName">XMLファイル</param>
        public void SetXmlFileName(HySString csXmlFileName)
        {
            m_csXmlFileName = csXmlFileName;
            // An empty value here later makes the file dialog start in the ParameterData folder.
            FilePathTextBox.Text = m_csXmlFileName.ToString();
        }

        /// <summary>
        /// FileButton が押された場合の処理
        /// </summary>
        private void FileSelect_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML;
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = McDotNetViewerResources.FILE_DLG_TITLE_TRANSMISSION_SEL;
            openFileDialog1.RestoreDirectory = true;

            // With no stored path, browsing starts in ParameterData; otherwise the stored relative
            // path is appended to the project group directory.
            if (m_csXmlFileName.ToString() == "")
            {
                openFileDialog1.InitialDirectory = m_csCllPrptyScreen.GetProjectGroupDirectory().ToString() + "\\ParameterData\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = m_csCllPrptyScreen.GetProjectGroupDirectory().ToString() + "\\" + m_csXmlFileName.ToString();
            }
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                HySString csPath = new HySString(openFileDialog1.FileName);//プロジェクト絶対パス
                HySString csRelPath = new HySString("");//プロジェクト基準相対パス
                // The dialog returns an absolute path, but the text box and the stored value hold
                // paths relative to the project group.
                m_csCllPrptyScreen.GetRelativePathBasedOnProjectGroup(csPath, ref csRelPath);

                FilePathTextBox.Text = csRelPath.ToString();
            }
        }

        /// <summary>
        /// Setボタン押された時
        /// </summary>
        private void ParaSet_Click(object sender, System.EventArgs e)
        {
            // InitialDirectory is reused to hold the full path to check, for example directory D
            // and text "ParameterData\a.xml" give "D\ParameterData\a.xml".
            openFileDialog1.InitialDirectory = m_csCllPrptyScreen.GetProjectGroupDirectory().ToString() +
                "\\" + FilePathTextBox.Text;
            //ファイルの存在際チェック
            if (new HySFile(openFileDialog1.InitialDirectory).Exist())
            {
                HySXmlReader csReader = new HySXmlReader(openFileDialog1.InitialDirectory);
                HySXmlNode csRootNode = csReader.GetRootNode();
                if (csRootNode == null)
                {
                    // Each failed check returns without setting DialogResult or closing, so the
                    // user can fix the path and press Set again.
                    FilePathTextBox.BackColor = Color.Red;
                    return;
                }
                HySXmlNode csSubNode = null;
                // Only the first matching child node is used, and a missing one gives null, which
                // is handled below.
                csSubNode = csRootNode.GetChildNodeListByTagName(
                    McDefine.xml_TRAN_CELL_MANAGE_TABLE).GetNode(0);
                // The file is also rejected if the factory returns null for its model kind
                // attribute.
                if (csSubNode == null)
                {
                    FilePathTextBox.BackColor = Color.Red;
                    return;
                }

                // XMLファイルの取込めるかチェック
                if (McCellIDMngrFactory.CreateCellIDManageData(
                    new HySObjectKind(csSubNode.GetAttribute(McDefine.xml_MODELKIND))) == null)
                {
                    // コンバートができない場合→エラー
                    FilePathTextBox.BackColor = Color.Red;
                    return;
                }

                // okを返す
                this.DialogResult = DialogResult.OK;
                // テキストボックスの値をプロパティにも入れておく
                m_csXmlFileName.SetChar(FilePathTextBox.Text);
            }
            else
            {
                FilePathTextBox.BackColor = Color.Red;
                return;
            }
            // Only reached once every check has passed.
            Close();
        }

        /// <summary>
        /// CansellButton(Cancellボタン) が押された場合の処理
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves the caller's path unchanged.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ダイアログ右上三つボタン非表示
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra bit into the window class style and keeps the bits set by the base
                // class.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }

        /// <summary>
        /// ボタン押された時
        /// </summary>
        private void Help_Button_Click(object sender, System.EventArgs e)
        {
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0005, this.Parent);
        }
    }
}
