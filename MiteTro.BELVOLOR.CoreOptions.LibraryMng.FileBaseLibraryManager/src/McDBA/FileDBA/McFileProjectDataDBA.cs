using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;

namespace MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA
{
    /// <summary>
    /// Project data repository (file data base): the stored projects' simulation data containers,
    /// one HySStockData each, under &lt;data base folder&gt;\ProjectData\ (Prj_*.dat data files,
    /// ProjectData.mng index and its dump ProjectData.mng.txt). A record keeps its container's
    /// project information (McProjectInfData) in its key info (key McDefine.HYM_DATA_PROJECT_INFO),
    /// so the index alone answers the project search (McProjectQueryFieldNames).
    /// </summary>
    public class McFileProjectDataDBA : HySCommonFileDBA
    {
        /// <summary>folder of the repository under the data base folder (MCDBA_HOME_PATH)</summary>
        public const string DB_PATH = @"\ProjectData";

        /// <summary>one day in seconds: a date condition's end takes in its whole day</summary>
        private const double DAY_SECONDS = 86400.0;

        protected override string GetDBBasePath()
        {
            return DB_PATH;
        }

        protected override string GetDataFilePreffix()
        {
            return "Prj_";
        }

        protected override string GetDataFileExtension()
        {
            return ".dat";
        }

        protected override string GetMetaDataListFileName()
        {
            return "ProjectData.mng";
        }

        protected override string GetTmpMetaDataListFileName()
        {
            return "TmpProjectData.mng";
        }

        protected override string GetMetaDataListDumpFileName()
        {
            return "ProjectData.mng.txt";
        }

        /// <summary>Registers the record with its project information (registered today) as key info.</summary>
        public override bool RegisterNew(HySStockData csStockData)
        {
            SetProjectKeyInfo(csStockData, true);
            return base.RegisterNew(csStockData);
        }

        /// <summary>Registers the records with their project information (registered today) as key info.</summary>
        public override bool RegisterNew(HySStockDataList csStockDataList)
        {
            csStockDataList.SetCursorFirst();
            for (long i = 0; i < csStockDataList.GetCount(); i++)
            {
                SetProjectKeyInfo((HySStockData)csStockDataList.GetCursorData(), true);
                csStockDataList.MoveCursorNext();
            }
            return base.RegisterNew(csStockDataList);
        }

        /// <summary>Updates the record with its project information (updated today) as key info.</summary>
        public override bool Update(HySStockData csStockData)
        {
            SetProjectKeyInfo(csStockData, false);
            return base.Update(csStockData);
        }

        /// <summary>
        /// The base conditions and the project search's: texts (project, manager, model type,
        /// target, calculation type, subject, situation) compare with the project information's
        /// fields; REGISTRATION_DATE with the record's register day and UPDATE_DATE with the
        /// project's update date, the value a HySTime pair {from, to} (null: open; to takes in
        /// its whole day); MODEL_PERIOD, a McRange, holds when the project's simulation period lies
        /// in it; MODEL_PERIOD_TYPE is DEVELOP_NOW when the project has a start and end time, else
        /// NOTHING. The threshold and condition fields have no value in the project information:
        /// a record matches them only with NOT.
        /// </summary>
        protected override void PrepareQuery(HySQueryCtlData csQueryCtlData, ref List<HySDBAFieldComparer> csComparerList)
        {
            base.PrepareQuery(csQueryCtlData, ref csComparerList);
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.PROJECT_NAME, csInf => csInf.GetProjectName());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MANAGER_NAME, csInf => csInf.GetAdminName());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MODEL_TYPE, csInf => csInf.GetModelType());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MODEL_TARGET, csInf => csInf.GetModelTarget());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MODEL_CALC_TYPE, csInf => csInf.GetModelCalcType());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MODEL_SUBJECT, csInf => csInf.GetModelSubject());
            AddText(csQueryCtlData, csComparerList, McProjectQueryFieldNames.MODEL_SITUATION, csInf => csInf.GetModelSituation());
            HySString[] csNoValue = { McProjectQueryFieldNames.THRESHOLD_CONDITION1, McProjectQueryFieldNames.THRESHOLD_CONDITION2,
                McProjectQueryFieldNames.THRESHOLD_CONDITION3, McProjectQueryFieldNames.THRESHOLD_CONDITION4, McProjectQueryFieldNames.THRESHOLD_CONDITION5,
                McProjectQueryFieldNames.CONDITION1, McProjectQueryFieldNames.CONDITION2, McProjectQueryFieldNames.CONDITION3,
                McProjectQueryFieldNames.CONDITION4, McProjectQueryFieldNames.CONDITION5 };
            foreach (HySString csField in csNoValue)
            {
                AddText(csQueryCtlData, csComparerList, csField, csInf => null);
            }
            HySQueryEntryData csEntry = csQueryCtlData.GetQueryEntryData(McProjectQueryFieldNames.MODEL_PERIOD_TYPE);
            if (csEntry != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csEntry, delegate (HySStockData csStockData)
                {
                    McProjectInfData csInf = GetProjectInf(csStockData);
                    if (csInf == null)
                    {
                        return null;
                    }
                    return (csInf.GetStartSimuTime() != null && csInf.GetEndSimuTime() != null)
                        ? McProjectInfData.ModelPeriodType.DEVELOP_NOW : McProjectInfData.ModelPeriodType.NOTHING;
                }));
            }
            csEntry = csQueryCtlData.GetQueryEntryData(McProjectQueryFieldNames.MODEL_PERIOD);
            McRange csRange = (csEntry == null) ? null : csEntry.GetValueToCompare() as McRange;
            if (csRange != null)
            {
                csComparerList.Add(Holds(csEntry, delegate (HySStockData csStockData)
                {
                    McProjectInfData csInf = GetProjectInf(csStockData);
                    return csInf != null && InDays(csInf.GetStartSimuTime(), csRange.GetFrom(), csRange.GetTo())
                        && InDays(csInf.GetEndSimuTime(), csRange.GetFrom(), csRange.GetTo());
                }));
            }
            csEntry = csQueryCtlData.GetQueryEntryData(McProjectQueryFieldNames.REGISTRATION_DATE);
            HySTime[] csDays = (csEntry == null) ? null : csEntry.GetValueToCompare() as HySTime[];
            if (csDays != null && csDays.Length == 2)
            {
                csComparerList.Add(Holds(csEntry, csStockData => InDays(csStockData.GetRegisertTime(), csDays[0], csDays[1])));
            }
            csEntry = csQueryCtlData.GetQueryEntryData(McProjectQueryFieldNames.UPDATE_DATE);
            HySTime[] csUpdateDays = (csEntry == null) ? null : csEntry.GetValueToCompare() as HySTime[];
            if (csUpdateDays != null && csUpdateDays.Length == 2)
            {
                csComparerList.Add(Holds(csEntry, delegate (HySStockData csStockData)
                {
                    McProjectInfData csInf = GetProjectInf(csStockData);
                    return csInf != null && InDays(csInf.GetUpdateDate(), csUpdateDays[0], csUpdateDays[1]);
                }));
            }
        }

        /// <summary>
        /// Keeps the project information of the record's container in its key info, its
        /// registration date (bNew) or update date set to today.
        /// </summary>
        protected virtual void SetProjectKeyInfo(HySStockData csStockData, bool bNew)
        {
            HySSimulationDataContainer csContainer = csStockData.GetData() as HySSimulationDataContainer;
            McProjectInfData csInf = (csContainer == null) ? null : csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
            if (csInf != null)
            {
                if (bNew)
                {
                    csInf.SetRegistDate(GetToday());
                }
                else
                {
                    csInf.SetUpdateDate(GetToday());
                }
                long lCount = 0;
                HySDataHashTable csKeyInfo = csStockData.GetKeyInfo(ref lCount);
                csKeyInfo.DeleteData(McDefine.HYM_DATA_PROJECT_INFO);
                csKeyInfo.AddObject(McDefine.HYM_DATA_PROJECT_INFO, csInf);
            }
        }

        /// <summary>The project information kept in the record's key info, or null.</summary>
        public static McProjectInfData GetProjectInf(HySStockData csStockData)
        {
            long lCount = 0;
            return csStockData.GetKeyInfo(ref lCount).GetObject(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
        }

        /// <summary>A comparer of the text field csField (read by csGet from the project information).</summary>
        private static void AddText(HySQueryCtlData csQueryCtlData, List<HySDBAFieldComparer> csComparerList, HySString csField, System.Func<McProjectInfData, HySString> csGet)
        {
            HySQueryEntryData csEntry = csQueryCtlData.GetQueryEntryData(csField);
            if (csEntry != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csEntry, delegate (HySStockData csStockData)
                {
                    McProjectInfData csInf = GetProjectInf(csStockData);
                    HySString csValue = (csInf == null) ? null : csGet(csInf);
                    return (csValue == null) ? null : csValue.ToString();
                }));
            }
        }

        /// <summary>A comparer that holds when csTest holds for the record (csEntry's mode NOT: when it does not).</summary>
        private static HySDBAFieldComparer Holds(HySQueryEntryData csEntry, System.Func<HySStockData, bool> csTest)
        {
            HySQueryEntryData csTrue = new HySQueryEntryData(csEntry.GetFieldName(), typeof(bool),
                (csEntry.GetCompareMode() == HySQueryCompareMode.NOT) ? HySQueryCompareMode.NOT : HySQueryCompareMode.EQUALS, true);
            return new HySDBAFieldComparer(csTrue, csStockData => csTest(csStockData));
        }

        /// <summary>True when csTime lies from csFrom on up to the end of csTo's day (a null bound is open; a null time is in no range).</summary>
        private static bool InDays(HySTime csTime, HySTime csFrom, HySTime csTo)
        {
            if (csTime == null)
            {
                return false;
            }
            return (csFrom == null || csTime.GetTime() >= csFrom.GetTime())
                && (csTo == null || csTime.GetTime() < csTo.GetTime() + DAY_SECONDS);
        }
    }
}
