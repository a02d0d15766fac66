using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The model editor's generic property forms (part 008) on property information made by a library.</summary>
    public class McPropertyFormTests
    {
        private static readonly HySID LIB = McModelSampleDefine.SAMPLE_MODEL_LIB;
        private static readonly McModelFactory Factory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper");

        private static T Field<T>(object csObj, string sName)
        {
            for (System.Type csType = csObj.GetType(); csType != null; csType = csType.BaseType)
            {
                FieldInfo csField = csType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (csField != null) return (T)csField.GetValue(csObj);
            }
            return default(T);
        }

        [Fact]
        public void EntriesAreNumberedFromOneWithTheirKindsAndKeepThemInXml()
        {
            McPropertyInfo csProp = new McPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            csProp.AddInfoType(new HySString("n"), new HySString("count"), McDefine.ValKind.INT);
            csProp.SetInfo(new HySString("n"), 3L);
            csProp.SetInfo(new HySString("on"), true);   // undeclared: declared with the value's kind
            HySString csKey = null, csLabel = null;
            McDefine.ValKind eKind = McDefine.ValKind.NONE;
            Assert.Equal(2, csProp.GetInfoTypeNum());
            Assert.False(csProp.GetInfoType(0, ref csKey, ref csLabel, ref eKind));
            Assert.True(csProp.GetInfoType(2, ref csKey, ref csLabel, ref eKind));
            Assert.Equal("on", csKey.ToString());
            Assert.Equal(McDefine.ValKind.BOOL, eKind);

            HySXmlWriter csWriter = new HySXmlWriter(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prop.xml"));
            McPropertyInfo csBack = new McPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            Assert.True(csBack.XmlIN(csProp.XmlOUT(ref csWriter)));
            Assert.True(csBack.GetInfoType(new HySString("n"), ref csLabel, ref eKind));
            Assert.Equal("count", csLabel.ToString());
            Assert.Equal(McDefine.ValKind.INT, eKind);
            long lN = 0;
            Assert.True(csBack.GetInfo(new HySString("n"), ref lN));
            Assert.Equal(3L, lN);
        }

        [Fact]
        public void ConnectionFormMapsReceivedDataToSentData()
        {
            McCellModelPropertyInfo csUp = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, McModelSampleDefine.BASIN);
            McCellModelPropertyInfo csLow = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            McTranInfoPattern csSend = (McTranInfoPattern)csUp.GetSendPattern(0);
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, csSend.GetTranInfoKind());
            csProp.SetSendTranInfoPattern(csSend);
            csProp.SetReceiveTranInfoPattern(csLow.GetReceivePattern(0));
            long lRecv = ((McTranInfoPattern)csProp.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();

            McDotNetTranInfoCellPropertyConnectionForm csForm = new McDotNetTranInfoCellPropertyConnectionForm();
            csForm.SetModelPropertyInfo(csProp);
            csForm.EditParameter();
            DataGridView csGrid = Field<DataGridView>(csForm, "m_csGrid");
            Assert.Equal(lRecv, csGrid.Rows.Count);
            Assert.Equal(McDotNetTranInfoCellPropertyConnectionForm.NOT_CONNECTED, csGrid.Rows[0].Cells[1].Value);
            string[] sSent = Field<string[]>(csForm, "m_sSendLabel");
            csGrid.Rows[0].Cells[1].Value = sSent[sSent.Length - 1];
            csForm.Show();
            Field<Button>(csForm, "m_csOKButton").PerformClick();

            Assert.Equal(DialogResult.OK, csForm.DialogResult);
            Assert.Equal(sSent.Length - 1, csProp.GetCellDataGetter().GetIdx(0));
            if (lRecv > 1)
            {
                Assert.Equal(HySCellDataGetter.NOT_SETTING, csProp.GetCellDataGetter().GetIdx(1));
            }
            csForm.Dispose();
        }
    }
}
