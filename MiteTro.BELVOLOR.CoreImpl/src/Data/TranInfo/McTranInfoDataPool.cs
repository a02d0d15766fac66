/*
 * Keeps static pools of reusable McTranInfo objects, one LinkedList per key: objects are taken
 * from the front and handed back to the end instead of being created anew. Global pools are keyed
 * by the kind string alone, and per-project pools by the kind string plus the project ID. For a
 * project the calls run in this order: RegistData stores each kind's template and serialized size,
 * SetSimInfo stores the run length and step, SetUpperElmTimeStep adds each element's object count,
 * RegisterDataType(sPrjID) fills the pools, GetNewData and TrashData then cycle objects, and
 * ClearInfo drops them. Upper elements with an equal send pattern, kind and count may share one
 * instance per sender time.
 */
namespace MiteTro.BELVOLOR.CoreImpl.Data.TranInfo
{
    using MiteTro.BELVOLOR.Interface.Data;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.CoreImpl.HSTools;
    using MiteTro.HYSSOP.Interface.HSData;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;

    public static class McTranInfoDataPool
    {
        public static void RegisterDataType(HySObjectKind csDataKind, McTranInfo csData)
        {
            // Uses 16 (0x10) clones as the default pool size.
            RegisterDataType(csDataKind, csData, 0x10L);
        }

        /// <summary>
        /// Fills the global pool for a kind, keyed by its string alone. It runs only while no list
        /// exists under that key, so later calls for the same kind change nothing. The template is
        /// kept in m_csDataTypeTable so GetNewData(kind) can clone more when the pool runs dry.
        /// </summary>
        public static void RegisterDataType(HySObjectKind csDataKind, McTranInfo csData, long lIncrementNum)
        {
            string key = csDataKind.GetString().ToString();
            if (m_csDataListTable[key] == null)
            {
                m_csDataTypeTable.Add(key, csData);
                LinkedList<McTranInfo> list = new LinkedList<McTranInfo>();
                m_csDataListTable.Add(key, list);
                for (long i = 0L; i < lIncrementNum; i += 1L)
                {
                    list.AddFirst(csData.Clone());
                }
            }
        }

        /// <summary>
        /// Records the template and measures the size for a kind in a project, under the key kind
        /// string + project ID. A second call for the same key keeps the first template and does
        /// not list the kind twice. The pool itself is built later by RegisterDataType(sPrjID).
        /// </summary>
        public static void RegistData(string sPrjID, HySObjectKind csDataKind, McTranInfo csData)
        {
            string key = csDataKind.GetString().ToString() + sPrjID;
            if (m_csDataTypeTable[key] == null)
            {
                m_csDataTypeTable.Add(key, csData);
                if (m_csDataTypeListTable[sPrjID] == null)
                {
                    List<HySObjectKind> list = new List<HySObjectKind> {
                        csDataKind
                    };
                    m_csDataTypeListTable[sPrjID] = list;
                }
                else
                {
                    List<HySObjectKind> list = (List<HySObjectKind>) m_csDataTypeListTable[sPrjID];
                    list.Add(csDataKind);
                }
            }
            // The size is the byte length of a clone written with BinaryFormatter. It is measured
            // once per key and ClearInfo leaves it in place, so a project registered again reuses
            // the earlier figure. RegisterDataType(sPrjID) divides a memory budget by it.
            if (m_csDataSizeTable[key] == null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        new BinaryFormatter().Serialize(writer.BaseStream, csData.Clone());
                        writer.Flush();
                        long length = stream.Length;
                        stream.Close();
                        m_csDataSizeTable[key] = length;
                    }
                }
            }
        }

        /// <summary>
        /// Builds each listed kind's per-project pool. It expects RegistData to have listed the
        /// kinds. For kinds counted from m_csDataNumTable, SetUpperElmTimeStep must have recorded a
        /// count under kind + project ID, since unboxing a missing count throws. A kind that
        /// already has a pool keeps it unchanged.
        /// </summary>
        public static void RegisterDataType(string sPrjID)
        {
            List<HySObjectKind> list = (List<HySObjectKind>) m_csDataTypeListTable[sPrjID];
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    HySObjectKind csDataKind = list[i];
                    string key = csDataKind.GetString().ToString() + sPrjID;
                    bool serialFileOut = false;
                    HySString setting = HySEnvInf.GetEnvInf("BELVOLOR_D2_CELL_SERIAL_FILEOUT");
                    if (setting != null)
                    {
                        // Convert.ToBoolean accepts True or False in any case and throws
                        // FormatException on other text; without the setting, file output counts
                        // as off.
                        serialFileOut = Convert.ToBoolean(setting.ToString());
                    }
                    long count = 0L;
                    // Only kinds whose ToString begins with the full name of
                    // McD2CellArrayTranInfo, and only with the setting on, are sized from a memory
                    // budget; all others use the count summed by SetUpperElmTimeStep.
                    if (csDataKind.ToString().StartsWith(typeof(McD2CellArrayTranInfo).FullName) && (serialFileOut != false))
                    {
                        long availableMBytes = 0L;
                        setting = HySEnvInf.GetEnvInf("BELVOLOR_D2_CELL_SERIAL_LINE_AVAILABLE_MBYTES");
                        if (setting != null)
                        {
                            availableMBytes = Convert.ToInt64(setting.ToString());
                        }
                        long dataSize = (long) m_csDataSizeTable[key];
                        // The budget in megabytes times 1,000,000 gives bytes, and dividing by one
                        // object's serialized size gives how many fit. For example, 100 MB with
                        // 2,000,000-byte objects gives 100 × 1,000,000 / 2,000,000 = 50. Without
                        // the budget setting the budget is 0, and so is the count.
                        count = (availableMBytes * 0xf4240L) / dataSize;
                    }
                    else
                    {
                        count = (long) m_csDataNumTable[key];
                    }
                    LinkedList<McTranInfo> pool = null;
                    if (m_csDataListTable[key] == null)
                    {
                        pool = new LinkedList<McTranInfo>();
                        m_csDataListTable.Add(key, pool);
                        McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                        // A count of 0 leaves an empty pool, so GetNewData clones the template on
                        // every call.
                        for (long j = 0L; j < count; j += 1L)
                        {
                            pool.AddFirst(template.Clone());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the project's run length (end minus start) and time step in the units of
        /// HySTime.GetTime. SetUpperElmTimeStep reads both, so this call must come first for the
        /// project.
        /// </summary>
        public static void SetSimInfo(string sPrjID, HySTime csSimStart, HySTime csSimEnd, HySTime csSimTimeStep)
        {
            m_csSimTermTable[sPrjID] = csSimEnd.GetTime() - csSimStart.GetTime();
            m_csSimTimeStepTable[sPrjID] = csSimTimeStep.GetTime();
            // A new run of the project: the instances its senders shared in an earlier run are
            // not handed out again.
            m_csMutex.Wait();
            // The keys are copied into an ArrayList first, because removing from a Hashtable while
            // enumerating its own Keys throws. Matching is by substring, so any key whose text
            // contains the project ID is removed, including one of another project whose ID
            // contains it.
            foreach (string sKey in new ArrayList(m_csCommonTable.Keys))
            {
                if (sKey.Contains(sPrjID))
                {
                    m_csCommonTable.Remove(sKey);
                }
            }
            m_csMutex.Release();
        }

        /// <summary>
        /// Adds to the object count a project's kind will get in RegisterDataType(sPrjID): the
        /// smaller of lMaxDataNum and the number of steps in the run, summed over every upper
        /// element registered for the kind. Any exception, such as unboxing the term or step when
        /// SetSimInfo was not called for the project, is swallowed and leaves the count unchanged.
        /// </summary>
        public static void SetUpperElmTimeStep(string sPrjID, HySObjectKind csDataKind, HySTime csTimeStep, long lMaxDataNum, McTranInfoCommon csCommonInfo)
        {
            try
            {
                string key = csDataKind.GetString().ToString();
                // With sharing on, the count is kept under kind + project ID; with it off, under
                // the kind string alone.
                if (m_bCommonUseFlg)
                {
                    Hashtable signatureTable = null;
                    if (m_csCommonInstTablePrjID[sPrjID] == null)
                    {
                        signatureTable = new Hashtable();
                        m_csCommonInstTablePrjID[sPrjID] = signatureTable;
                    }
                    else
                    {
                        signatureTable = (Hashtable) m_csCommonInstTablePrjID[sPrjID];
                    }
                    key = csDataKind.GetString().ToString() + sPrjID;
                    // The signature is send pattern ID + kind string + lMaxDataNum, so pattern P,
                    // kind K and 100 give "PK100". An element's first registration stores it and
                    // counts normally. A later one with an equal signature marks the element in
                    // m_csCommonInstOKTable and returns before counting, so a shared element adds
                    // its objects once. A later one with a different signature keeps the stored
                    // signature and counts again.
                    if (signatureTable.Contains(csCommonInfo.GetUpperElementID().ToString() + sPrjID))
                    {
                        string storedSignature = (string) signatureTable[csCommonInfo.GetUpperElementID().ToString() + sPrjID];
                        string signature = csCommonInfo.GetSendCellData().GetSendPatternID().ToString() + csDataKind.GetString() + lMaxDataNum;
                        if (storedSignature.Equals(signature))
                        {
                            m_csCommonInstOKTable[csCommonInfo.GetUpperElementID().ToString() + sPrjID] = csCommonInfo.GetSendCellData().GetSendPatternID();
                            m_lCommonInstNum += 1L;
                            return;
                        }
                    }
                    else
                    {
                        signatureTable.Add(csCommonInfo.GetUpperElementID().ToString() + sPrjID, csCommonInfo.GetSendCellData().GetSendPatternID().ToString() + csDataKind.GetString() + lMaxDataNum);
                    }
                }
                // The step is stored as a boxed double and is truncated to a whole number here.
                long simTimeStep = (long) (double) m_csSimTimeStepTable[sPrjID];
                long elmTimeStep = 0L;
                // An element without its own step uses the run's step.
                if (csTimeStep != null)
                {
                    elmTimeStep = (long) csTimeStep.GetTime();
                }
                else
                {
                    elmTimeStep = simTimeStep;
                }
                long timeStep = 0L;
                // The finer of the two steps wins: a run step of 60 and an element step of 300
                // give 60.
                if (simTimeStep > elmTimeStep)
                {
                    timeStep = elmTimeStep;
                }
                else if (simTimeStep <= elmTimeStep)
                {
                    timeStep = simTimeStep;
                }
                double simTerm = (double) m_csSimTermTable[sPrjID];
                long stepCount = 0L;
                // A zero step would divide by zero, so the whole term is used as the step count
                // instead.
                if (timeStep == 0L)
                {
                    stepCount = (long) simTerm;
                }
                else
                {
                    // Term and step are truncated before dividing: a term of 3600 with a step of
                    // 60 gives 60 steps.
                    stepCount = ((long) simTerm) / timeStep;
                }
                // With 60 steps, lMaxDataNum 100 adds 60 to the kind's total and lMaxDataNum 10
                // adds 10.
                if (lMaxDataNum > stepCount)
                {
                    if (m_csDataNumTable[key] == null)
                    {
                        m_csDataNumTable[key] = stepCount;
                    }
                    else
                    {
                        long total = (long) m_csDataNumTable[key];
                        total += stepCount;
                        m_csDataNumTable[key] = total;
                    }
                }
                else if (lMaxDataNum <= stepCount)
                {
                    if (m_csDataNumTable[key] == null)
                    {
                        m_csDataNumTable[key] = lMaxDataNum;
                    }
                    else
                    {
                        long total = (long) m_csDataNumTable[key];
                        total += lMaxDataNum;
                        m_csDataNumTable[key] = total;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True when the project's pool for the kind is empty. The pool must exist, since a missing
        /// one is cast to null and reading its Count throws.
        /// </summary>
        public static bool CheckPoolData(string sPrjID, HySObjectKind csDataKind)
        {
            string key = csDataKind.GetString().ToString() + sPrjID;
            return (((LinkedList<McTranInfo>) m_csDataListTable[key]).Count == 0);
        }

        /// <summary>
        /// Drops the project's pools, templates and counts, then every shared list named in
        /// m_csClearObjNameList whichever project it was made for, and forces a garbage collection.
        /// A project with no kind list returns at once. Signatures are cleared, while
        /// m_csCommonInstOKTable, the sizes and the run term and step stay.
        /// </summary>
        public static void ClearInfo(string sPrjID)
        {
            List<HySObjectKind> list = null;
            if (m_csDataTypeListTable[sPrjID] != null)
            {
                list = (List<HySObjectKind>) m_csDataTypeListTable[sPrjID];
            }
            else
            {
                return;
            }
            // With the signatures emptied, the next SetUpperElmTimeStep for each element stores
            // its signature again as a first registration.
            if (m_csCommonInstTablePrjID[sPrjID] != null)
            {
                ((Hashtable) m_csCommonInstTablePrjID[sPrjID]).Clear();
            }
            string key = "";
            for (int i = 0; i < list.Count; i++)
            {
                key = list[i].GetString().ToString() + sPrjID;
                LinkedList<McTranInfo> pool = (LinkedList<McTranInfo>) m_csDataListTable[key];
                if (pool != null)
                {
                    pool.Clear();
                }
                m_csDataListTable.Remove(key);
                m_csDataTypeTable.Remove(key);
                m_csDataNumTable.Remove(key);
            }
            // The emptied list stays in m_csDataTypeListTable, so RegistData appends later kinds
            // to it rather than creating a new one.
            list.Clear();
            // Each kind's entries were removed from the list, type and count tables in the loop
            // above.
            m_csDataListTable.Remove(key);
            // The names stay in m_csClearObjNameList after removal, so later calls visit them
            // again; Hashtable.Remove on an absent key does nothing.
            for (int j = 0; j < m_csClearObjNameList.Count; j++)
            {
                string sharedKey = m_csClearObjNameList[j];
                LinkedList<McTranInfo> sharedList = (LinkedList<McTranInfo>) m_csDataListTable[sharedKey];
                if (sharedList != null)
                {
                    sharedList.Clear();
                }
                m_csDataListTable.Remove(sharedKey);
            }
            m_csDataTypeTable.Remove(key);
            m_csDataNumTable.Remove(key);
            GC.Collect();
        }

        /// <summary>
        /// Takes the first object of the global pool for the kind. An empty pool yields a fresh
        /// clone of the template, and a kind with no pool from RegisterDataType(kind, ...) yields
        /// null.
        /// </summary>
        public static McTranInfo GetNewData(HySObjectKind csDataKind)
        {
            McTranInfo info = null;
            LinkedList<McTranInfo> list = null;
            LinkedListNode<McTranInfo> node = null;
            m_csMutex.Wait();
            string key = csDataKind.GetString().ToString();
            list = (LinkedList<McTranInfo>) m_csDataListTable[key];
            if (list != null)
            {
                node = list.First;
                if (node != null)
                {
                    info = node.Value;
                    list.RemoveFirst();
                }
                else
                {
                    McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                    if (template != null)
                    {
                        info = template.Clone();
                    }
                }
            }
            m_csMutex.Release();
            return info;
        }

        /// <summary>
        /// Hands out an object for the project. When the upper element is shared and marked OK,
        /// every caller asking for the same element, send pattern and current time receives the
        /// same instance (kept for the sender's latest time only, and until the project's run is
        /// set up again by SetSimInfo). That instance comes from the shared list if it holds any,
        /// otherwise from the kind's pool.
        /// </summary>
        public static McTranInfo GetNewData(string sPrjID, HySObjectKind csDataKind, McTranInfoCommon csCommonInfo)
        {
            McTranInfo info = null;
            LinkedList<McTranInfo> list = null;
            LinkedListNode<McTranInfo> node = null;
            LinkedList<McTranInfo> sharedList = null;
            LinkedListNode<McTranInfo> sharedNode = null;
            m_csMutex.Wait();
            Hashtable signatureTable = (Hashtable) m_csCommonInstTablePrjID[sPrjID];
            string key = csDataKind.GetString().ToString() + sPrjID;
            string sharedKey = csCommonInfo.GetUpperElementID().ToString() + sPrjID;
            list = (LinkedList<McTranInfo>) m_csDataListTable[key];
            sharedList = (LinkedList<McTranInfo>) m_csDataListTable[sharedKey];
            // A project pool that was never built gives null.
            if (list != null)
            {
                node = list.First;
                if (sharedList != null)
                {
                    sharedNode = sharedList.First;
                }
                // When both the pool and the shared list are empty, the final else branch clones
                // the template. Past this test, a missing or empty shared list means the pool's
                // first node is present, so the node.Value reads below have a node.
                if ((node != null) || (sharedNode != null))
                {
                    // Without send cell data nothing is shared: a fresh clone is returned and the
                    // pool is left as it is.
                    if (csCommonInfo.GetSendCellData() == null)
                    {
                        McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                        if (template != null)
                        {
                            info = template.Clone();
                        }
                    }
                    else
                    {
                        HySTimeSeriesBase tranInfo = (HySTimeSeriesBase) csCommonInfo.GetSendCellData().GetTranInfo();
                        string maxHoldDataNum = "";
                        if (tranInfo != null)
                        {
                            maxHoldDataNum = tranInfo.GetMaxHoldDataNum().ToString();
                        }
                        // Built as in SetUpperElmTimeStep but with the sender's GetMaxHoldDataNum
                        // in place of lMaxDataNum, so sharing needs the two counts to agree.
                        string signature = csCommonInfo.GetSendCellData().GetSendPatternID().ToString() + csDataKind.GetString().ToString() + maxHoldDataNum;
                        // Only elements that SetUpperElmTimeStep marked OK, by a later
                        // registration with an equal signature, are shared.
                        if (m_csCommonInstOKTable.Contains(csCommonInfo.GetUpperElementID().ToString() + sPrjID))
                        {
                            // A missing signature table or entry counts as no match.
                            string storedSignature = (signatureTable == null) ? null : (string) signatureTable[csCommonInfo.GetUpperElementID().ToString() + sPrjID];
                            if (signature.Equals(storedSignature))
                            {
                                // Keeps one set of shared instances per upper element, project and
                                // send pattern.
                                string instanceKey = csCommonInfo.GetUpperElementID().ToString() + sPrjID + csCommonInfo.GetSendCellData().GetSendPatternID().ToString();
                                if (m_csCommonTable[instanceKey] == null)
                                {
                                    Hashtable instanceByTime = new Hashtable();
                                    // The first shared request creates the element's shared list
                                    // and records its name for ClearInfo; the instance comes from
                                    // the kind's pool.
                                    if (m_csDataListTable[sharedKey] == null)
                                    {
                                        sharedList = new LinkedList<McTranInfo>();
                                        m_csDataListTable.Add(sharedKey, sharedList);
                                        m_csClearObjNameList.Add(sharedKey);
                                        info = node.Value;
                                        list.RemoveFirst();
                                    }
                                    else
                                    {
                                        sharedList = (LinkedList<McTranInfo>) m_csDataListTable[sharedKey];
                                        sharedNode = sharedList.First;
                                        // Objects already in the shared list are used before the
                                        // kind's pool.
                                        if (sharedNode == null)
                                        {
                                            info = node.Value;
                                            list.RemoveFirst();
                                        }
                                        else
                                        {
                                            info = sharedNode.Value;
                                            sharedList.RemoveFirst();
                                        }
                                    }
                                    // The instance is filed under the value of the sender's
                                    // current time, so a later call at the same time gets it back.
                                    instanceByTime.Add(csCommonInfo.GetSendCellData().GetCurrentTime().GetTime(), info);
                                    m_csCommonTable.Add(instanceKey, instanceByTime);
                                }
                                else
                                {
                                    Hashtable instanceByTime = (Hashtable) m_csCommonTable[instanceKey];
                                    if (instanceByTime[csCommonInfo.GetSendCellData().GetCurrentTime().GetTime()] == null)
                                    {
                                        // Only the sender's current time is kept: the instances of
                                        // its earlier times are not asked for again.
                                        instanceByTime.Clear();
                                        if (m_csDataListTable[sharedKey] == null)
                                        {
                                            sharedList = new LinkedList<McTranInfo>();
                                            m_csDataListTable.Add(sharedKey, sharedList);
                                            m_csClearObjNameList.Add(sharedKey);
                                            info = node.Value;
                                            list.RemoveFirst();
                                        }
                                        else
                                        {
                                            sharedList = (LinkedList<McTranInfo>) m_csDataListTable[sharedKey];
                                            sharedNode = sharedList.First;
                                            if (sharedNode == null)
                                            {
                                                info = node.Value;
                                                list.RemoveFirst();
                                            }
                                            else
                                            {
                                                info = sharedNode.Value;
                                                sharedList.RemoveFirst();
                                            }
                                        }
                                        instanceByTime.Add(csCommonInfo.GetSendCellData().GetCurrentTime().GetTime(), info);
                                    }
                                    else
                                    {
                                        // For the same element, pattern and time, the stored
                                        // instance is handed out again and no pool changes.
                                        info = (McTranInfo) instanceByTime[csCommonInfo.GetSendCellData().GetCurrentTime().GetTime()];
                                    }
                                }
                            }
                            else if (node == null)
                            {
                                McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                                if (template != null)
                                {
                                    info = template.Clone();
                                }
                            }
                            else
                            {
                                info = node.Value;
                                list.RemoveFirst();
                            }
                            // Any branch above that produced null falls back to a template clone.
                            if (info == null)
                            {
                                McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                                if (template != null)
                                {
                                    info = template.Clone();
                                }
                            }
                        }
                        else if (node == null)
                        {
                            McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                            if (template != null)
                            {
                                info = template.Clone();
                            }
                        }
                        else
                        {
                            info = node.Value;
                            list.RemoveFirst();
                        }
                    }
                }
                else
                {
                    McTranInfo template = (McTranInfo) m_csDataTypeTable[key];
                    if (template != null)
                    {
                        info = template.Clone();
                    }
                }
            }
            m_csMutex.Release();
            return info;
        }

        /// <summary>
        /// Resets a project object and returns it to the back of a pool. GetNewData takes from the
        /// front, so objects are reused oldest first. The cell array types also have their data
        /// cleared. A null csData is ignored, and when the pool does not exist the object is not
        /// kept.
        /// </summary>
        public static void TrashData(string sPrjID, HySObjectKind csDataKind, long lMaxDataNum, McTranInfo csData, McTranInfoCommon csCommonInfo)
        {
            if (csData != null)
            {
                csData.ResetData();
                if (csData is McD1CellArrayTranInfo)
                {
                    ((McD1CellArrayTranInfo) csData).ClearData();
                }
                else if (csData is McD2CellArrayTranInfo)
                {
                    ((McD2CellArrayTranInfo) csData).ClearData();
                }
                else if (csData is McD3CellArrayTranInfo)
                {
                    ((McD3CellArrayTranInfo) csData).ClearData();
                }
                LinkedList<McTranInfo> list = null;
                string key = "";
                // A true answer would send the object to the shared list under upper element +
                // project ID, the list GetNewData draws shared instances from first.
                if (CheckCommonInst(sPrjID, csDataKind, lMaxDataNum, csCommonInfo))
                {
                    key = csCommonInfo.GetUpperElementID().ToString() + sPrjID;
                    if (m_csDataListTable[key] != null)
                    {
                        m_csMutex.Wait();
                        list = (LinkedList<McTranInfo>) m_csDataListTable[key];
                        if (list != null)
                        {
                            list.AddLast(csData);
                        }
                        m_csMutex.Release();
                    }
                }
                else
                {
                    key = csDataKind.GetString().ToString() + sPrjID;
                    m_csMutex.Wait();
                    list = (LinkedList<McTranInfo>) m_csDataListTable[key];
                    if (list != null)
                    {
                        list.AddLast(csData);
                    }
                    m_csMutex.Release();
                }
            }
        }

        /// <summary>
        /// Returns false whatever the arguments, so TrashData puts every object back into the
        /// kind's per-project pool.
        /// </summary>
        public static bool CheckCommonInst(string sPrjID, HySObjectKind csDataKind, long lMaxDataNum, McTranInfoCommon csCommonInfo)
        {
            return false;
        }

        /// <summary>
        /// Returns an object to the back of the global pool for the kind without resetting it; null
        /// objects and kinds with no pool are ignored.
        /// </summary>
        public static void TrashData(HySObjectKind csDataKind, McTranInfo csData)
        {
            if (csData != null)
            {
                LinkedList<McTranInfo> list = null;
                string key = csDataKind.GetString().ToString();
                m_csMutex.Wait();
                list = (LinkedList<McTranInfo>) m_csDataListTable[key];
                if (list != null)
                {
                    list.AddLast(csData);
                }
                m_csMutex.Release();
            }
        }

        /// <summary>
        /// Holds the pools as LinkedList&lt;McTranInfo&gt;, keyed by kind string (global), kind
        /// string + project ID (per project) or upper element ID + project ID (shared lists).
        /// </summary>
        private static Hashtable m_csDataListTable = new Hashtable();
        /// <summary>
        /// Holds the template cloned when a pool is empty, under the same keys as the pools.
        /// </summary>
        private static Hashtable m_csDataTypeTable = new Hashtable();
        /// <summary>
        /// Holds the serialized byte size per kind + project ID, set by RegistData.
        /// </summary>
        private static Hashtable m_csDataSizeTable = new Hashtable();
        private static Hashtable m_csDataCountTable = new Hashtable();
        private static Hashtable m_csDataLineTable = new Hashtable();
        /// <summary>
        /// Maps a project ID to the List&lt;HySObjectKind&gt; of kinds registered by RegistData.
        /// </summary>
        private static Hashtable m_csDataTypeListTable = new Hashtable();
        /// <summary>
        /// Holds the object count per key, summed by SetUpperElmTimeStep and read by
        /// RegisterDataType(sPrjID).
        /// </summary>
        private static Hashtable m_csDataNumTable = new Hashtable();
        /// <summary>
        /// Maps a project ID to the run length as a boxed double, set by SetSimInfo.
        /// </summary>
        private static Hashtable m_csSimTermTable = new Hashtable();
        /// <summary>
        /// Maps a project ID to the run step as a boxed double, set by SetSimInfo.
        /// </summary>
        private static Hashtable m_csSimTimeStepTable = new Hashtable();
        private static PerformanceCounter m_csPCounter = new PerformanceCounter();
        private static Hashtable m_csPrjIDTable = new Hashtable();
        /// <summary>
        /// Maps a project ID to a Hashtable from upper element ID + project ID to that element's
        /// sharing signature.
        /// </summary>
        private static Hashtable m_csCommonInstTablePrjID = new Hashtable();
        /// <summary>
        /// Maps upper element ID + project ID to the send pattern ID, for elements whose signature
        /// matched on a later registration.
        /// </summary>
        private static Hashtable m_csCommonInstOKTable = new Hashtable();
        /// <summary>
        /// Maps upper element + project + send pattern to a Hashtable from sender time to the
        /// shared instance; SetSimInfo drops a project's entries.
        /// </summary>
        private static Hashtable m_csCommonTable = new Hashtable();
        private static long m_lCommonInstNum = 0L;
        /// <summary>
        /// A public switch; when false, SetUpperElmTimeStep neither records signatures nor marks
        /// elements for sharing.
        /// </summary>
        public static bool m_bCommonUseFlg = true;
        /// <summary>
        /// Taken by GetNewData, TrashData and SetSimInfo around pool and shared-table access; the
        /// registration methods, SetUpperElmTimeStep and ClearInfo do not take it.
        /// </summary>
        private static HySMutex m_csMutex = new HySMutex();
        /// <summary>
        /// Names of the shared lists created by GetNewData, which ClearInfo empties and removes.
        /// </summary>
        private static List<string> m_csClearObjNameList = new List<string>();
    }
}
