/*
 * Describes the ocean sample models as McModelInfo catalogue entries for this factory.
 * GetCalModelInfoList builds twenty entries in sequence. Each entry is tagged with this factory's
 * ID, the calculation-model division, an object kind, a model kind constant from MzOceanBaseDefine
 * and a display name that carries the shared SMPL prefix. Each entry then gets version, summary,
 * creator, icon and manual details and is appended to the inherited list field, which the method
 * replaces on every call and returns. The first eleven entries use the CAL_OCEAN_MODELS object
 * kind and the last nine use CAL_OCEAN_ECONOMIC_MODELS.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;


namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    public partial class MzOceanSmplFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// Prefix placed in front of every display name below, combined in turn with a different
        /// name constant from MzOceanBaseDefine. Being static, this one HySString is shared by all
        /// factory instances and by every call of the method.
        /// </summary>
        static HySString SMPL = new HySString("(例)");
        /// <summary>
        /// Builds the catalogue entries for all ocean sample models and returns the list inherited
        /// from the base factory, made anew on each call so that every model is listed once.
        /// Entries come out in the order written here.
        /// </summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            // Assigning a fresh list drops whatever the field held from an earlier call. A caller
            // that kept the earlier returned reference still sees that old list, while the field
            // and this call's return value point to the new one. Without this line, a repeated
            // call would append all twenty entries again to the old list, and a field still null
            // would fail at the first AddLast.
            m_csCalModelInforList = new HySDataLinkedList();
            // Reused for every entry. Each block assigns it a newly constructed McModelInfo, so
            // configuring one entry never touches an object that was already appended.
            McModelInfo csInfo = null;
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.NEKTONS_KIND,
                SMPL + MzOceanBaseDefine.NEKTONS_NAME);
            // The constructor fixes the identity of the entry: factory ID, division, object kind
            // grouping, model kind and prefixed display name. The setters that follow only attach
            // descriptive details, and every block in this method calls the same five setters in
            // the same order.
            csInfo.SetVersionInf("Ver1.0");
            // The summary is a free-text Japanese description written as a literal here, unlike
            // the kind and name, which come from MzOceanBaseDefine constants.
            csInfo.SetSummaryInf("ネクトン類（Nekton) （魚類含む）モデル");
            csInfo.SetCreatorInf("A.B.");
            // Icon names are a folder and file stem joined by an escaped backslash, so the runtime
            // string is Ocean\Nekton02 with no file extension. Turning it into an image is left to
            // whatever reads the entry.
            csInfo.SetIconName("Ocean\\Nekton02");
            // Every entry points at this same manual, given as a Windows-style path relative to
            // the current directory, so one document covers all twenty sample models.
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            // Appending only after all setters have run means each entry is complete when it joins
            // the list. Appending at the end keeps the order in which the blocks are written.
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.COPEPODS_KIND,
                SMPL + MzOceanBaseDefine.COPEPODS_NAME);
            // Copepods use the same division and object kind as the nekton entry above, so the two
            // entries differ only in kind constant, name, summary and icon.
            csInfo.SetVersionInf("Ver1.0");
            csInfo.SetSummaryInf("カイアシ類（Copepods)  動物プランクトンの一種");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Copepods");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.ZOOPLANKTONS_KIND,
                SMPL + MzOceanBaseDefine.ZOOPLANKTONS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("動物プランクトン（Zpoplankton)");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Zpoplankton02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------

            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.PHYTOPLANKTONS_KIND,
                SMPL + MzOceanBaseDefine.PHYTOPLANKTONS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("植物プランクトン（Phytoplankton)");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Phytoplankton02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.BACTERIA_KIND,
                SMPL + MzOceanBaseDefine.BACTERIA_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("細菌（Bacteria)");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Bacteria");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.VIRUS_KIND,
                SMPL + MzOceanBaseDefine.VIRUS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("ウイルス（Virus)");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Virus");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.DETRITUS_KIND,
                SMPL + MzOceanBaseDefine.DETRITUS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("デトリタス（Detritus)  死骸、糞等 ");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Detritus02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.FERTILIZER_KIND,
                SMPL + MzOceanBaseDefine.FERTILIZER_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            // This entry is identified by the FERTILIZER_KIND and FERTILIZER_NAME constants, while
            // its summary and icon speak of nutrients. The constants passed to the constructor,
            // not the summary text, are what identify the model.
            csInfo.SetSummaryInf("栄養素（Nutrient) ");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Nutrient");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.DISSOLVE_GAS_KIND,
                SMPL + MzOceanBaseDefine.DISSOLVE_GAS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("溶融ガス(主にO2,CO2)");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\dissolveGas");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);

            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.HUMAN_FERTILIZER_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_FERTILIZER_NAME);
            // Human fertilisation is filed under CAL_OCEAN_MODELS together with the natural
            // components, even though it describes a human activity. The grouping depends only on
            // the HySObjectKind string passed to the constructor.
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("人間による施肥 ");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Ship02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);


            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_MODELS"),
                MzOceanBaseDefine.HUMAN_FISHING_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_FISHING_NAME);
            // Fishing operators are the eleventh and last entry with the CAL_OCEAN_MODELS object
            // kind. From the next block on, the kind string changes.
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("漁業事業者");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\FishShip02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_NAME);
            // This is the first of nine entries built with the CAL_OCEAN_ECONOMIC_MODELS object
            // kind, covering development, factories, plants, human activity, research, society and
            // national actors. They keep the same calculation-model division as the ecological
            // entries above.
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("遠海洋開発事業者");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Building1");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("遠海洋用の肥料生産工場");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Factory");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("バイオ燃料洋上プラント");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Plant02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);

            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_EC_ACTION_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_EC_ACTION_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("人間の活動 ");
            csInfo.SetCreatorInf("A.B.");
            // This is the only icon name without the Ocean folder prefix, so whatever resolves
            // icon names receives a bare name here instead of a folder-qualified one.
            csInfo.SetIconName("Yen");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("洋上での人間活動 ");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\HumanAct");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.CO2_RESEARCH_EMISSION_KIND,
                SMPL + MzOceanBaseDefine.CO2_RESEARCH_EMISSION_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("海洋のCO2排出調査 ");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\IBUKI");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.HUMAN_JPN_SOCIETY_KIND,
                SMPL + MzOceanBaseDefine.HUMAN_JPN_SOCIETY_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("日本の社会（海洋モデル）");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Society02");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.FOREIGN_COUNTRYS_KIND,
                SMPL + MzOceanBaseDefine.FOREIGN_COUNTRYS_NAME);
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("諸外国");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\International");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------
            csInfo = new McModelInfo(GetFactoryID(),
                McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                new HySObjectKind("CAL_OCEAN_ECONOMIC_MODELS"),
                MzOceanBaseDefine.JAPAN_KIND,
                SMPL + MzOceanBaseDefine.JAPAN_NAME);
            // This is the last entry appended, so it is the final element of the returned list.
            // Adding a model after this block lengthens the list by one and leaves all earlier
            // positions unchanged.
            csInfo.SetVersionInf("Ver1.0 ");
            csInfo.SetSummaryInf("日本国＿共通活動");
            csInfo.SetCreatorInf("A.B.");
            csInfo.SetIconName("Ocean\\Japan1");
            csInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
            m_csCalModelInforList.AddLast(csInfo);
            //------------

            return m_csCalModelInforList;
        }
    }

}
