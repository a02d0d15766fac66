using System;
using System.Collections;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// Common display business procedure (kind HySDefine.COMMON_DISP_BUSIPROCEDURE): passes the
    /// screen commands sent to it (CMND_DISP_SCREEN, CMND_CLOSE_SCREEN) on to the viewer, whose
    /// display job of the same kind makes the screen named in the data through its screen factory
    /// and answers NOTICE_DISPLY_OK or NOTICE_DISPLY_NG.
    /// A screen command without an ID gets the screen kind's name as ID (one screen a kind).
    /// A result screen (a parent kind of HySDispDefine.SEARCH_TRANINFO_TYPE: line graph,
    /// hydro/hyetograph, riverbed, H-Q, table, 2-D mesh) gets a data container shared with its
    /// forms (display control info, found stock data) and opens on its search condition form.
    /// The forms' requests (CMND_DISPLY_COMMON) are answered here from the calculation result DB
    /// (HySCalResultDataDBA): the data list of the search conditions, the graph data of the chosen
    /// rows, the preserved period of changed rows, and the KML files of a 2-D mesh result; each
    /// answer is framed by NOTICE_DB_REQUEST_BUSY and NOTICE_DB_REQUEST_COMPLET.
    /// A monitor window request of an element (see DispMonitor) gets the display container of the
    /// project's monitor screen, holding the element's display data.
    /// </summary>
    public class HySCommonDispBusiProcedure : HySBusiProcedureBase
    {
        /// <summary>first field of a condition row: the search type; fields of a condition row</summary>
        private const int F_TYPE = 0, F_NAME = 1, F_KIND = 2, F_PERIOD = 3, F_BEGIN = 4, F_END = 5,
            F_SUBJECT = 6, F_CASE = 7, F_OBJECT = 8, F_MODEL = 9, F_MODELTYPE = 10, F_MANAGER = 11,
            F_MAXNUM = 13, F_DATATYPE = 14, F_DIM1 = 15, F_DIM2 = 16, F_DIM3 = 17, F_COUNT = 18;

        /// <summary>data container of each result screen, by the screen's ID</summary>
        protected Dictionary<string, HySDataContainer> m_csContainerTbl = new Dictionary<string, HySDataContainer>();

        /// <summary>display container of each project's monitor screen, by the project's ID</summary>
        protected Dictionary<string, HySDataContainer> m_csMonitorContainerTbl = new Dictionary<string, HySDataContainer>();

        /// <summary>the calculation result DB</summary>
        protected HySCommonDBA m_csDBA = new HySCalResultDataDBA();

        /// <inheritdoc/>
        public override bool Initialize()
        {
            return true;
        }

        /// <inheritdoc/>
        public override bool Terminate()
        {
            return true;
        }

        /// <summary>
        /// A screen command goes on to the viewer as the same event (sub-event, supplementary ID,
        /// data, sub data and response information kept); a result screen's command gets its data
        /// container first. Other events go to EventReceived.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            long lEventNo = csEvent.GetEventNo();
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN && HySDefine.DISP_FORM_MONITER.Equals(csEvent.GetData() as HySKind)
                && csEvent.GetSuppID() != null && ((HySEventObject)csEvent).GetResponseInfo() is HySIdentifier)
            {
                return DispMonitor((HySEventObject)csEvent);
            }
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN || lEventNo == HySEventObject.CMND_CLOSE_SCREEN)
            {
                if (lEventNo == HySEventObject.CMND_DISP_SCREEN && csEvent.GetSubData() == null)
                {
                    HySKind csParentKind = ResultScreenKind(csEvent.GetData() as HySKind);
                    if (csParentKind != null)
                    {
                        HySID csID = csEvent.GetSuppID() ?? new HySID(csParentKind.GetString());
                        HySDataContainer csContainer = GetContainer(csID, csParentKind);
                        csEvent.SetSuppID(csID);
                        csEvent.SetSubData(csContainer);
                        csEvent.SetData(FormData(csParentKind, HySDefine.DISP_FORM_SEARCH_CONDITION));
                    }
                    else if (csEvent.GetSuppID() == null && csEvent.GetData() is HySKind)
                    {
                        // one screen of each other kind: its ID is the kind's name
                        csEvent.SetSuppID(new HySID(((HySKind)csEvent.GetData()).GetString()));
                    }
                }
                csEvent.SetTo(HySSysEvent.OBJID_VIEWER);
                return PutEvent(csEvent);
            }
            return base.EventCallback(csEvent);
        }

        /// <summary>
        /// A monitor window request of an element (CMND_DISP_SCREEN of DISP_FORM_MONITER; the
        /// project's ID as supplementary ID, the element ID as response information, the element's
        /// receive pattern IDs as sub data): the project's monitor screen has one display container
        /// (made with its control info the first time), whose control info keeps the element's
        /// display data (HySDispInstanceCommon.GetMonitorData, one data list per pattern; a list
        /// without a graph kind gets HySMoniterScreen.GetViewFormID of the patterns) under the
        /// element ID. The request goes on to the viewer with the container as sub data, then
        /// NOTICE_FROM_DISPLAY opens the element's window (sub data: the requester's simulation
        /// kind, which is told when the window closes).
        /// </summary>
        protected virtual bool DispMonitor(HySEventObject csEvent)
        {
            HySID csID = csEvent.GetSuppID();
            HySIdentifier csElementID = (HySIdentifier)csEvent.GetResponseInfo();
            HySDataLinkedList csPatterns = csEvent.GetSubData() as HySDataLinkedList;
            HySKind csFromSimKind = csEvent.GetFromSimKind();
            HySDataContainer csContainer;
            if (!m_csMonitorContainerTbl.TryGetValue(csID.ToString(), out csContainer))
            {
                csContainer = new HySDataContainer(csID);
                csContainer.SetData(HySDispDefine.DISPCTL_INFO_KEYS, new HySDispBusiProcedureCtlInfo(HySDefine.DISP_FORM_MONITER));
                m_csMonitorContainerTbl[csID.ToString()] = csContainer;
            }
            HySDispInstanceCommon csData = HySDispInstanceCommon.GetMonitorData(csID, csElementID, (csPatterns == null) ? 1 : Math.Max(csPatterns.GetCount(), 1));
            HySID csGraphKind = HySMoniterScreen.GetViewFormID(csPatterns);
            HySDataLinkedList[] csLists = csData.GetDataLinkedListArray();
            for (int i = 0; csGraphKind != null && i < csLists.Length; i++)
            {
                bool bKind = false;
                for (long j = 0; j < csLists[i].GetCount(); j++)
                {
                    bKind |= csLists[i].GetData(j) is HySID;
                }
                if (!bKind)
                {
                    // a new list, so a window drawing the old one meanwhile is not disturbed
                    HySDataLinkedList csList = new HySDataLinkedList();
                    csList.AddLast(csGraphKind);
                    for (long j = 0; j < csLists[i].GetCount(); j++)
                    {
                        csList.AddLast(csLists[i].GetData(j));
                    }
                    csLists[i] = csList;
                }
            }
            ((HySDispBusiProcedureCtlInfo)csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS)).SetPeculiarDataList(new HySObjectKind(csElementID.ToString()), csData);
            csEvent.SetSubData(csContainer);
            csEvent.SetTo(HySSysEvent.OBJID_VIEWER);
            bool bRet = PutEvent(csEvent);
            HySEventObject csNotice = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_FROM_DISPLAY);
            csNotice.SetSuppID(csID);
            csNotice.SetData(HySDefine.DISP_FORM_MONITER);
            csNotice.SetResponseInfo(csElementID);
            csNotice.SetSubData(csFromSimKind);
            return PutEvent(csNotice) && bRet;
        }

        /// <summary>
        /// Answers the result forms' requests (CMND_DISPLY_COMMON with the request as sub-event,
        /// the screen ID as supplementary ID); the display answers (NOTICE_DISPLY_OK/NG) need
        /// nothing more. False for anything else, or a request of an unknown screen.
        /// </summary>
        protected override bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            if (lEventNo == HySEventObject.NOTICE_DISPLY_OK || lEventNo == HySEventObject.NOTICE_DISPLY_NG)
            {
                return true;
            }
            if (lEventNo != HySEventObject.CMND_DISPLY_COMMON || csID == null || !m_csContainerTbl.ContainsKey(csID.ToString()))
            {
                return false;
            }
            HySDataContainer csContainer = m_csContainerTbl[csID.ToString()];
            HySDispBusiProcedureCtlInfo csCtlInfo = (HySDispBusiProcedureCtlInfo)csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS);
            HySKind csParentKind = csCtlInfo.GetParentsScreenKind();
            HySKind csFormKind = (csMainData as HySKind) ?? HySDefine.DISP_FORM_SEARCH_CONDITION;
            bool bRet;
            if (lSubEventNo == HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)
            {
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_BUSY, csContainer);
                bRet = SearchDataList(csContainer, csCtlInfo);
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_COMPLET, csContainer);
                if (bRet)
                {
                    // the result selection form of the screen shows the list
                    Answer(csID, csParentKind, HySDefine.DISP_FORM_RESULT_SELECTION, HySDispDefine.NOTICE_FROM_DISPLAY, csContainer);
                }
                return bRet;
            }
            if (lSubEventNo == HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST)
            {
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_BUSY, csContainer);
                bRet = MakeGraphData(csContainer, csCtlInfo);
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_SCREEN_UPDATE, csContainer);
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_COMPLET, csContainer);
                return bRet;
            }
            if (lSubEventNo == HySDispDefine.NOTICE_CALC_LOT_INFO_UPDATE_REQUEST)
            {
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_BUSY, csContainer);
                bRet = UpdatePreservedPeriod(csContainer);
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_COMPLET, csContainer);
                return bRet;
            }
            if (lSubEventNo == HySDispDefine.NOTICE_KML_OUTPUT_REQUEST)
            {
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_BUSY, csContainer);
                bRet = OutputKml(csContainer, csCtlInfo, csSuppData as HySString);
                if (bRet)
                {
                    Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_KML_OUTPUT_COMPLET, csContainer);
                }
                Answer(csID, csParentKind, csFormKind, HySDispDefine.NOTICE_DB_REQUEST_COMPLET, csContainer);
                return bRet;
            }
            return false;
        }

        /// <summary>The result screen kind of csKind (a parent kind of SEARCH_TRANINFO_TYPE), else null.</summary>
        protected virtual HySKind ResultScreenKind(HySKind csKind)
        {
            if (csKind == null)
            {
                return null;
            }
            for (int i = 0; i < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); i++)
            {
                if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, 0, 0].Equals(csKind))
                {
                    return HySDispDefine.SEARCH_TRANINFO_TYPE[i, 0, 0];
                }
            }
            return null;
        }

        /// <summary>The data container of screen csID (made with new control info the first time).</summary>
        protected virtual HySDataContainer GetContainer(HySID csID, HySKind csParentKind)
        {
            HySDataContainer csContainer;
            if (!m_csContainerTbl.TryGetValue(csID.ToString(), out csContainer))
            {
                HySDispBusiProcedureCtlInfo csCtlInfo = new HySDispBusiProcedureCtlInfo(csParentKind);
                csCtlInfo.SetChildScreenKind(HySDefine.DISP_FORM_SEARCH_CONDITION);
                csContainer = new HySDataContainer(csID);
                csContainer.SetData(HySDispDefine.DISPCTL_INFO_KEYS, csCtlInfo);
                m_csContainerTbl[csID.ToString()] = csContainer;
            }
            return csContainer;
        }

        /// <summary>Screen kind and form kind as the display job reads them from an event's data.</summary>
        protected static HySDataLinkedList FormData(HySKind csParentKind, HySKind csFormKind)
        {
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(csParentKind);
            csList.AddLast(csFormKind);
            return csList;
        }

        /// <summary>Sends notice lSubEventNo to form csFormKind of screen csID (with the container as sub data).</summary>
        protected virtual bool Answer(HySID csID, HySKind csParentKind, HySKind csFormKind, long lSubEventNo, HySDataContainer csContainer)
        {
            return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, lSubEventNo, csID, FormData(csParentKind, csFormKind), csContainer);
        }

        /// <summary>
        /// Searches the data of the control info's condition rows and keeps them in the container
        /// (STOCKDATALIST_KEYS), each not chosen for display yet ("false" in the ID list). A
        /// calculation result row queries the DB: project, subject, case, object, model, model type
        /// and manager by part of the text, data kind and data type by equality, element count 1
        /// ("1") or other ("!1"); then the run date (or else the register date) must lie in the
        /// row's period (today; from begin to end; from begin; up to end) and at most the row's
        /// maximum number are taken. An external data row names a CSV file (kept as external data,
        /// its file name as element name).
        /// </summary>
        protected virtual bool SearchDataList(HySDataContainer csContainer, HySDispBusiProcedureCtlInfo csCtlInfo)
        {
            HySStockDataList csFound = new HySStockDataList();
            HashSet<string> csIDs = new HashSet<string>();
            HySDataLinkedList csConditions = csCtlInfo.GetQueryCondition();
            bool bRet = true;
            for (long lRow = 0; lRow < csConditions.GetCount(); lRow++)
            {
                string[] sFields = SplitCondition(csConditions.GetData(lRow).ToString());
                if (HySDispDefine.STOCKDATA_KIND_EXTERNAL.GetString().Equal(sFields[F_TYPE]))
                {
                    if (sFields[F_NAME].Length > 0)
                    {
                        HySStockData csExternal = new HySStockData(HySDefine.COMMON_DISP_BUSIPROCEDURE, new HySID(sFields[F_NAME]));
                        csExternal.SetDataKind((HySObjectKind)HySDispDefine.STOCKDATA_KIND_EXTERNAL);
                        csExternal.SetSaveName(new HySString(sFields[F_NAME]));
                        HySDataHashTable csKeys = new HySDataHashTable();
                        csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_NAME, new HySString(System.IO.Path.GetFileName(sFields[F_NAME])));
                        csExternal.SetKeyInfo(csKeys);
                        csFound.AddLast(csExternal);
                    }
                    continue;
                }
                HySStockDataList csList;
                if (!m_csDBA.SearchList(MakeQuery(sFields), out csList))
                {
                    bRet = false;
                    continue;
                }
                long lMax = long.MaxValue;
                long lValue;
                if (long.TryParse(sFields[F_MAXNUM], out lValue) && lValue > 0)
                {
                    lMax = lValue;
                }
                long lTaken = 0;
                for (long i = 0; i < csList.GetCount() && lTaken < lMax; i++)
                {
                    HySStockData csData = (HySStockData)csList.GetData(i);
                    if (!InPeriod(csData, sFields) || !NoDimension(csData, sFields[F_DIM2], HySCalResultDataQueryFieldNames.DATA_DIM2)
                        || !NoDimension(csData, sFields[F_DIM3], HySCalResultDataQueryFieldNames.DATA_DIM3) || !csIDs.Add(csData.GetID().ToString()))
                    {
                        continue;
                    }
                    csFound.AddLast(csData);
                    lTaken++;
                }
            }
            csContainer.SetData(HySDispDefine.STOCKDATALIST_KEYS, csFound);
            ArrayList csIDList = csCtlInfo.GetIDList();
            csIDList.Clear();
            for (long i = 0; i < csFound.GetCount(); i++)
            {
                csIDList.Add(new HySString(HySDispDefine.FALSE_TEXT));
            }
            return bRet;
        }

        /// <summary>The F_COUNT fields of a condition row (missing ones empty, "Non" and blanks as empty).</summary>
        protected static string[] SplitCondition(string sRow)
        {
            string[] sIn = sRow.Split(',');
            string[] sFields = new string[F_COUNT];
            for (int i = 0; i < F_COUNT; i++)
            {
                sFields[i] = (i < sIn.Length) ? sIn[i].Trim() : "";
            }
            return sFields;
        }

        /// <summary>The DB query of a calculation result condition row (key info only).</summary>
        protected virtual HySQueryCtlData MakeQuery(string[] sFields)
        {
            HySQueryCtlData csQuery = new HySQueryCtlData();
            csQuery.SetIsMetaDataOnly(true);
            int[] iPartFields = { F_NAME, F_SUBJECT, F_CASE, F_OBJECT, F_MODEL, F_MODELTYPE, F_MANAGER };
            HySString[] csPartKeys = { HySCalResultDataQueryFieldNames.PROJECT_NAME, HySCalResultDataQueryFieldNames.MODEL_SUBJECT,
                HySCalResultDataQueryFieldNames.MODEL_SITUATION, HySCalResultDataQueryFieldNames.MODEL_TARGET,
                HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE, HySCalResultDataQueryFieldNames.MODEL_TYPE, HySCalResultDataQueryFieldNames.MANAGER_NAME };
            for (int i = 0; i < iPartFields.Length; i++)
            {
                if (sFields[iPartFields[i]].Length > 0)
                {
                    HySString csValue = new HySString(sFields[iPartFields[i]]);
                    csQuery.SetQueryEntryData(new HySQueryEntryData(csPartKeys[i], typeof(HySString), HySQueryCompareMode.PARTMATCH, csValue));
                }
            }
            if (sFields[F_KIND].Length > 0)
            {
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySQueryFieldNames.DATA_KIND, typeof(HySObjectKind), HySQueryCompareMode.EQUALS, new HySObjectKind(sFields[F_KIND])));
            }
            if (sFields[F_DATATYPE].Length > 0)
            {
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.DATA_TYPE, typeof(HySObjectKind), HySQueryCompareMode.EQUALS, new HySObjectKind(sFields[F_DATATYPE])));
            }
            if (sFields[F_DIM1] == "1" || sFields[F_DIM1] == "!1")
            {
                HySQueryCompareMode eMode = (sFields[F_DIM1] == "1") ? HySQueryCompareMode.EQUALS : HySQueryCompareMode.NOT;
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.DATA_DIM1, typeof(HySLong), eMode, new HySLong(1)));
            }
            return csQuery;
        }

        /// <summary>"0" asks for data without that dimension: no key, or 0.</summary>
        protected static bool NoDimension(HySStockData csData, string sField, HySString csKey)
        {
            if (sField != "0")
            {
                return true;
            }
            long lCount = 0;
            HySLong csDim = csData.GetKeyInfo(ref lCount).GetObject(csKey) as HySLong;
            return csDim == null || csDim.m_lValue == 0;
        }

        /// <summary>Whether the run date (else the register date) of csData lies in the row's period.</summary>
        protected static bool InPeriod(HySStockData csData, string[] sFields)
        {
            string sPeriod = sFields[F_PERIOD];
            if (sPeriod.Length == 0)
            {
                return true;
            }
            long lCount = 0;
            HySTime csTime = csData.GetKeyInfo(ref lCount).GetObject(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE) as HySTime;
            if (csTime == null)
            {
                csTime = csData.GetRegisertTime();
            }
            if (csTime == null)
            {
                return false;
            }
            DateTime dtDate = HySCalendar.Exchange(csTime).Date;
            DateTime dtBegin, dtEnd;
            bool bBegin = DateTime.TryParse(sFields[F_BEGIN], out dtBegin);
            bool bEnd = DateTime.TryParse(sFields[F_END], out dtEnd);
            if (HySDispDefine.SPECIFICATION_TODAY.GetString().Equal(sPeriod))
            {
                return dtDate == DateTime.Today;
            }
            bool bFrom = HySDispDefine.SPECIFICATION_PERIOD.GetString().Equal(sPeriod) || HySDispDefine.SPECIFICATION_DAY_FROM.GetString().Equal(sPeriod);
            bool bTo = HySDispDefine.SPECIFICATION_PERIOD.GetString().Equal(sPeriod) || HySDispDefine.SPECIFICATION_DAY_TO.GetString().Equal(sPeriod);
            return (!bFrom || !bBegin || dtDate >= dtBegin.Date) && (!bTo || !bEnd || dtDate <= dtEnd.Date);
        }

        /// <summary>
        /// Makes the graph data of the rows chosen for display ("true" in the ID list): each is
        /// read whole from the DB (external data as it is) and converted for the screen's kind
        /// (HySDispCell1DataDevelopment, with the element chosen for it if any; a 2-D mesh, which
        /// it does not convert, as it is); the list is kept
        /// as the screen's own data (SetPeculiarDataList of the screen kind), empty and false when a
        /// row can't be read or an external file gives no graph data.
        /// </summary>
        protected virtual bool MakeGraphData(HySDataContainer csContainer, HySDispBusiProcedureCtlInfo csCtlInfo)
        {
            HySStockDataList csFound = csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
            HySDataLinkedList csGraphs = new HySDataLinkedList();
            HySDispCell1DataDevelopment csConverter = new HySDispCell1DataDevelopment();
            ArrayList csIDList = csCtlInfo.GetIDList();
            bool bRet = true;
            for (int i = 0; csFound != null && i < csIDList.Count && i < csFound.GetCount(); i++)
            {
                if (!HySDispDefine.TRUE_TEXT.Equals(csIDList[i].ToString()))
                {
                    continue;
                }
                HySStockData csData = (HySStockData)csFound.GetData(i);
                if (!HySDispDefine.STOCKDATA_KIND_EXTERNAL.Equals(csData.GetDataKind()) && !m_csDBA.GetData(csData.GetID(), out csData))
                {
                    bRet = false;
                    continue;
                }
                HySLong csCellNum = csCtlInfo.GetIDCellConditionList().GetObject(csData.GetID().GetString()) as HySLong;
                HySDataLinkedList csOne = csConverter.CellDataConversion(csCtlInfo.GetParentsScreenKind(), csData, csCellNum);
                if (csOne.GetCount() == 0 && csData.GetData() is HySGeoDim2MeshSerialData)
                {
                    csOne.AddLast(csData.GetData());
                }
                // an external file without graph data (no Time/Value header) fails as a record that can't be read
                bRet &= csOne.GetCount() > 0 || !HySDispDefine.STOCKDATA_KIND_EXTERNAL.Equals(csData.GetDataKind());
                for (long j = 0; j < csOne.GetCount(); j++)
                {
                    csGraphs.AddLast(csOne.GetData(j));
                }
            }
            csCtlInfo.SetPeculiarDataList(csCtlInfo.GetParentsScreenKind(), bRet ? csGraphs : new HySDataLinkedList());
            return bRet;
        }

        /// <summary>
        /// Writes the preserved period the forms set on the found calculation results back to the
        /// DB (each record read whole, changed and updated when it differs).
        /// </summary>
        protected virtual bool UpdatePreservedPeriod(HySDataContainer csContainer)
        {
            HySStockDataList csFound = csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
            bool bRet = true;
            for (long i = 0; csFound != null && i < csFound.GetCount(); i++)
            {
                HySStockData csData = (HySStockData)csFound.GetData(i);
                HySStockData csStored;
                if (HySDispDefine.STOCKDATA_KIND_EXTERNAL.Equals(csData.GetDataKind()) || !m_csDBA.GetData(csData.GetID(), out csStored))
                {
                    continue;
                }
                if (csStored.GetPeservedPeriod() != csData.GetPeservedPeriod())
                {
                    csStored.SetPeservedPeriod(csData.GetPeservedPeriod());
                    bRet &= m_csDBA.Update(csStored);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes the first row chosen for display, a 2-D mesh result, as KML files (one per time
        /// step, HySCreateKmlFile) named after csPath. False when none is chosen, it cannot be read
        /// or it is no 2-D mesh.
        /// </summary>
        protected virtual bool OutputKml(HySDataContainer csContainer, HySDispBusiProcedureCtlInfo csCtlInfo, HySString csPath)
        {
            HySStockDataList csFound = csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
            ArrayList csIDList = csCtlInfo.GetIDList();
            for (int i = 0; csPath != null && csFound != null && i < csIDList.Count && i < csFound.GetCount(); i++)
            {
                if (!HySDispDefine.TRUE_TEXT.Equals(csIDList[i].ToString()))
                {
                    continue;
                }
                HySStockData csData;
                if (!m_csDBA.GetData(((HySStockData)csFound.GetData(i)).GetID(), out csData))
                {
                    return false;
                }
                HySGeoDim2MeshSerialData csMesh = csData.GetData() as HySGeoDim2MeshSerialData;
                if (csMesh == null)
                {
                    return false;
                }
                new HySCreateKmlFile().CreateKmlFileFromDim2Mesh(csMesh, csPath);
                return true;
            }
            return false;
        }
    }
}
