using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor
{
    /// <summary>
    /// Exit plan: a list of HySExecSuite steps run in order. The plan is written to an XML file
    /// (WriteXML) and read back by HSExecutor.exe from the file named by "-c" (MakeSuiteList).
    /// </summary>
    public class HySExcecutor : HySRoot
    {
        /// <summary>Document element of the plan file</summary>
        private const string XML_ROOT = "ExecPlan";

        /// <summary>Steps in order of execution</summary>
        private List<HySExecSuite> m_csSuiteList = new List<HySExecSuite>();

        /// <summary>Appends a step.</summary>
        public void AddExecSuite(HySExecSuite csSuite)
        {
            m_csSuiteList.Add(csSuite);
        }

        /// <summary>Writes the plan file; RTN_NG when it cannot be written.</summary>
        public long WriteXML(HySString csFileName)
        {
            HySXmlWriter csWriter = new HySXmlWriter(csFileName);
            HySXmlNode csRoot = csWriter.CreateRoot(XML_ROOT);
            foreach (HySExecSuite csSuite in m_csSuiteList)
            {
                csRoot.AppendChild(csSuite.XmlOUT(csWriter));
            }
            return csWriter.Save() ? HySDefine.RTN_OK : HySDefine.RTN_NG;
        }

        /// <summary>
        /// Reads the plan file named after "-c" in the arguments; RTN_NG (and no steps) when
        /// there is no "-c" or the file cannot be read.
        /// </summary>
        public long MakeSuiteList(string[] sArgs)
        {
            m_csSuiteList.Clear();
            int iPos = Array.IndexOf(sArgs, "-c");
            if (iPos < 0 || iPos + 1 >= sArgs.Length)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySExcecutor", "MakeSuiteList", "no plan file given (-c <file>)");
                return HySDefine.RTN_NG;
            }
            HySXmlNode csRoot = new HySXmlReader(sArgs[iPos + 1]).GetRootNode();
            if (csRoot == null || csRoot.GetName() != XML_ROOT)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySExcecutor", "MakeSuiteList", "no plan in " + sArgs[iPos + 1]);
                return HySDefine.RTN_NG;
            }
            HySXmlNodeList csNodes = csRoot.GetChildNodeListByTagName(HySExecSuite.XML_SUITE);
            for (long lLp = 0; lLp < csNodes.GetCount(); lLp++)
            {
                m_csSuiteList.Add(HySExecSuite.XmlIN(csNodes.GetNode(lLp)));
            }
            return HySDefine.RTN_OK;
        }

        /// <summary>Runs the steps in order; a step whose command cannot be started is logged and passed.</summary>
        public void Work()
        {
            foreach (HySExecSuite csSuite in m_csSuiteList)
            {
                try
                {
                    csSuite.Execute();
                }
                catch (Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySExcecutor", "Work", e.Message);
                }
            }
        }
    }
}
