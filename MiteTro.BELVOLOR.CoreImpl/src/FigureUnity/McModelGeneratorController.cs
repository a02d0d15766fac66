/*
 * Sets up a model generation controller from a figure unity factory and then, on request, writes a
 * model's files from a model data generation event. SetModelFactory must run first: it stores the
 * model factory set that CreateSimulationInfo uses to create generators. It also fills lists of
 * network generators, parameter-capable model infos and generator screens that the getters hand
 * out. CreateSimulationInfo writes the structure, property, initial and project XML files in that
 * order, and puts the outcome as sub data on the event it received. Progress messages go out as
 * separate events through the business procedure, and BreakCreation sets a flag that the
 * generation checks at fixed points.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSSimulator;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.Interface.HSSimulator;
using MiteTro.BELVOLOR.Interface.Controller;

namespace MiteTro.BELVOLOR.CoreImpl.FigureUnity
{
    /// <summary>
    /// モデル生成処理実装クラス
    /// </summary>
    public class McModelGeneratorController : McModelGenerateControllerIF, HySSimulationDataGenerator
    {
        #region メンバー変数

        /// <summary>
        /// モデル生成リスト
        /// </summary>
        protected List<McModelNetworkGenerator> m_csMcModelNetworkGeneratorList = new List<McModelNetworkGenerator>();

        /// <summary>
        /// パラメータ生成リスト
        /// </summary>
        protected HySDataLinkedList m_csAbleParamGenerationModelList = new HySDataLinkedList();

        /// <summary>
        /// プロパティ生成パラメータ生成クラスリスト
        /// </summary>
        protected List<McModelParameterGenerator> m_csMdlParaGeneratorList = new List<McModelParameterGenerator>();

        /// <summary>
        /// モデル生成リスト
        /// </summary>
        protected HySDataLinkedList m_csModelGeneratorScreenList = new HySDataLinkedList();

        /// <summary>
        /// モデルファクトリ
        /// </summary>
        protected McFigureUnityFactory m_csModelFactory;

        /// <summary>
        /// モデルファクトリセット
        /// </summary>
        protected McModelFactorySet m_csMdlFactorySet;

        /// <summary>
        /// プロパティ画面ファクトリーセット
        /// </summary>
        protected McPropertyScreenFactorySet m_csPrptyScreenFactorySet;

        /// <summary>
        /// モデルネットワーク生成クラス
        /// </summary>
        protected HySDataLinkedList m_csMcModelNetworkGeneratorInfoLIst;

        /// <summary>
        /// ビジネスプロシージャ
        /// </summary>
        protected McBusiProcedure m_csBusiProc;

        /// <summary>
        /// ブレイク処理フラグ
        /// </summary>
        protected bool m_bBreakFlg;

        /// <summary>
        /// モデルネットワーク生成クラス
        /// </summary>
        private McModelNetworkGenerator m_csModelNetworkGenerator = null;
        #endregion

        #region メソッド

        /// <summary>
        /// モデルファクトリの設定
        /// </summary>
        /// <param name="csFactory"></param>
        public virtual void SetModelFactory(McFigureUnityFactory csFactory)
        {
            // The factory set read on the next line is kept in a field, and CreateSimulationInfo
            // calls it, so that method fails on a null reference if this method was never called.
            // Of the lists filled here, only m_csModelGeneratorScreenList is cleared first; the
            // other lists keep entries from earlier calls.
            m_csModelFactory = csFactory;
            m_csMdlFactorySet = csFactory.GetModelFactorySet();
            McModelInfo csMdlInf = null;
            HySID csLibId = null;
            HySObjectKind csModelKind = null;

            // This info list is kept as a field and returned as it is by
            // GetModelNetworkGeneratorList. Until this line runs, that getter returns null.
            m_csMcModelNetworkGeneratorInfoLIst = m_csMdlFactorySet.GetModelNetworkGeneratorList();
            McModelNetworkGenerator csMdlNetworkGenerator = null;
            // The count is read once and the list's own cursor is then walked with GetCursorData
            // and MoveCursorNext, so this loop moves that shared cursor. The loop index becomes
            // the generator's HySID, so the third entry gets ID "2".
            long lCount = m_csMcModelNetworkGeneratorInfoLIst.GetCount();
            m_csMcModelNetworkGeneratorInfoLIst.SetCursorFirst();
            for (long i = 0; i < lCount; ++i)
            {
                csMdlInf = m_csMcModelNetworkGeneratorInfoLIst.GetCursorData() as McModelInfo;
                csLibId = csMdlInf.GetLibraryID();
                csModelKind = csMdlInf.GetModelKind();
                csMdlNetworkGenerator = this.m_csMdlFactorySet.CreateModelNetworkGenerator(csLibId, csModelKind, new HySID(i.ToString()));
                // Infos for which no generator could be created are skipped, so
                // m_csMcModelNetworkGeneratorList can be shorter than the info list, and positions
                // in the two lists need not match.
                if (csMdlNetworkGenerator != null)
                {
                    m_csMcModelNetworkGeneratorList.Add(csMdlNetworkGenerator);
                }
                m_csMcModelNetworkGeneratorInfoLIst.MoveCursorNext();
            }

            HySDataLinkedList csGenerationList = this.m_csMdlFactorySet.GetCalModelInfoList();
            McModelParameterGenerator csParaGenerator = null;
            lCount = csGenerationList.GetCount();
            csGenerationList.SetCursorFirst();
            for (long i = 0; i < lCount; ++i)
            {
                csMdlInf = csGenerationList.GetCursorData() as McModelInfo;
                csLibId = csMdlInf.GetLibraryID();
                csModelKind = csMdlInf.GetModelKind();
                csParaGenerator = this.m_csMdlFactorySet.CreateModelParameterGenerator(csLibId, csModelKind, new HySID(i.ToString()));
                // The info is added to m_csAbleParamGenerationModelList only when its parameter
                // generator was created, so that list and m_csMdlParaGeneratorList stay aligned by
                // position. With three infos where the second yields null, both lists end with two
                // entries, coming from infos 0 and 2.
                if (csParaGenerator != null)
                {
                    m_csMdlParaGeneratorList.Add(csParaGenerator);
                    this.m_csAbleParamGenerationModelList.AddLast(csMdlInf);
                }
                csGenerationList.MoveCursorNext();
            }

            // The screen list is rebuilt from every property screen factory, with each factory's
            // entries appended in the factory list's order.
            m_csModelGeneratorScreenList.Clear();
            HySDataLinkedList csScnGenList = null;
            m_csPrptyScreenFactorySet = csFactory.GetPropertyScreenFactorySet();

            LinkedList<HySFactory> lscsScnFact = m_csPrptyScreenFactorySet.GetScreenFactoryList();
            McPropertyScreenFactoryBase csFact = null;
            // The linked list is walked node by node, with its Count as the bound. Factories that
            // are not McPropertyScreenFactoryBase, and factories that return a null screen list,
            // add nothing.
            var FirstNode = lscsScnFact.First;
            for (long i = 0; i < lscsScnFact.Count; ++i)
            {
                csFact = FirstNode.Value as McPropertyScreenFactoryBase;
                if (csFact != null)
                {
                    csScnGenList = csFact.GetModelGeneratorScreenList();
                    if (csScnGenList != null)
                    {
                        long lCnts = csScnGenList.GetCount();
                        csScnGenList.SetCursorFirst();
                        for (long k = 0; k < lCnts; ++k)
                        {
                            m_csModelGeneratorScreenList.AddLast(csScnGenList.GetCursorData());
                            csScnGenList.MoveCursorNext();
                        }
                    }
                }
                FirstNode = FirstNode.Next;
            }
        }

        /// <summary>
        /// モデルネットワーク生成クラス情報リストの取得
        /// </summary>
        /// <returns>モデルネットワーク生成クラス情報リスト</returns>
        public virtual HySDataLinkedList GetModelNetworkGeneratorList()
        {
            // Returns the stored list object itself, so callers see the same list and any cursor
            // moves made on it.
            return this.m_csMcModelNetworkGeneratorInfoLIst;
        }

        /// <summary>
        /// パラメータ生成モデルリストの取得
        /// </summary>
        /// <returns>パラメータ生成モデルリスト</returns>
        public virtual HySDataLinkedList GetModelDataGenerationList()
        {
            // Holds only the model infos whose parameter generator could be created in
            // SetModelFactory.
            return this.m_csAbleParamGenerationModelList;
        }

        /// <summary>
        /// モデル生成画面クラスのリスト取得
        /// </summary>
        /// <returns>モデル生成画面クラスのリスト</returns>
        public virtual HySDataLinkedList GetModelGeneratorScreenList()
        {
            // Holds the combined screen entries from all property screen factories, rebuilt on
            // each SetModelFactory call.
            return this.m_csModelGeneratorScreenList;
        }

        /// <summary>
        /// モデル生成処理
        /// </summary>
        /// <param name="csEvent">イベント</param>
        /// <returns>成功：true / 失敗：false</returns>
        public virtual bool CreateSimulationInfo(ref HySSysEvent csEvent)
        {
            // The result is reported twice: as the return value, and as a McMdlDtGenAckInfo set as
            // sub data on csEvent. The break flag is cleared here so that a break from an earlier
            // run does not stop this one. Only BreakCreation sets it again.
            bool bRet = true;
            m_bBreakFlg = false;

            //*=======================================================
            //*シミュレーションモデル情報データ取出し
            //*=======================================================
            McModelDataGenerationInfo csMdlDt = ((HySEventObject)csEvent).GetData() as McModelDataGenerationInfo;
            // The interface-typed copy exists because the generator methods take it by ref and may
            // replace it; every later generator call uses csGenIf, while csMdlDt is still used for
            // the IDs and the project name. The direct cast above throws if csEvent is not a
            // HySEventObject.
            McModelDataGenerationInfoIF csGenIf = csMdlDt;

            // Event data of the wrong type leaves csMdlDt null; this logs, sets a failure ack and
            // returns before any file is written.
            if (csMdlDt == null)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "McModelGeneratorController", "CreateSimulationInfo", BelvolorImplResources.STATEMENT_NOT_MCMODELDATAGENERATIONINFO);
                McMdlDtGenAckInfo csInfo2 = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_MODELGENERATORINFO")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo2);
                bRet = false;
                return bRet;
            }

            ///*=============================================================
            ///*モデルネットワークジェネレータ取得
            ///*=============================================================
            m_csModelNetworkGenerator = this.m_csMdlFactorySet.CreateModelNetworkGenerator(csMdlDt.GetLibraryID(), csMdlDt.GetGeneratorKind(), new HySID(""));
            // The generator is chosen by the data's library ID and generator kind, with an empty
            // HySID. It is kept in a field so that BreakCreation can reach it while generation
            // runs. If none is found, the log text uses ?. so that null IDs do not throw while the
            // message is built.
            if (m_csModelNetworkGenerator == null)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "McModelGeneratorController", "CreateSimulationInfo", BelvolorImplResources.STATEMENT_NOT_CREATE_MCMODELNETWORKGENERATOR + csMdlDt.GetLibraryID()?.ToString() + BelvolorImplResources.STATEMENT_GEN_KIND + csMdlDt.GetGeneratorKind()?.ToString() + ")");
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_FIND_MAKINGCLASS")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
                bRet = false;
                return bRet;
            }

            // This check catches a BreakCreation call made after the flag was cleared at the start
            // of the method, before any generator work begins.
            if (m_bBreakFlg == true)
            {
                //*=======================================================
                //*【エラー処理】詳細処理
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_BREAK_MEKE_MODELEINFO")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
                bRet = false;
                return bRet;
            }

            //*=======================================================
            //*モデル生成前処理
            //*=======================================================
            m_csModelNetworkGenerator.ResetBreakCreation();
            // ResetBreakCreation on the previous line clears the generator's own break state
            // before the pre-check. When the check fails, the break flag decides whether the ack
            // reports a break or invalid input.
            if (m_csModelNetworkGenerator.CheckBefoModelGeneration(ref csGenIf) == false)
            {
                if (m_bBreakFlg)
                {
                    //*=======================================================
                    //*【中止】入力情報不正時
                    //*=======================================================
                    McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_BREAK_MEKE_MODELEINFO")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                    ((HySEventObject)csEvent).SetSubData(csInfo);
                }
                else
                {
                    //*=======================================================
                    //*【エラー処理】入力情報不正時
                    //*=======================================================
                    McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_INPUT_DATA")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                    ((HySEventObject)csEvent).SetSubData(csInfo);
                }
                bRet = false;
                return bRet;
            }

            //*=======================================================
            //*処理選別進捗表示
            //*=======================================================
            McMdlDtGenAckInfo csAckInfo = new McMdlDtGenAckInfo(true, new HySString(McMessage.GetString("MC_MSG_INFO_MG_MODEL_MAKING_START")), McMdlDtGenAckInfo.MODEL_GENERATION_PROGRESS);
            // A progress ack is sent as a new event through the business procedure. It does not
            // touch csEvent, whose sub data carries only the final or failure ack.
            this.PutAckEvent(csAckInfo);

            //*=======================================================
            //*ファイル生成
            //*=======================================================
            HySString csProjPath = csMdlDt.GetProjectName();
            // MakeCSFName splits the project path into a directory, a project name and the
            // property, initial and project XML file names through its ref arguments. The empty
            // HySStrings are only starting values.
            HySString csProjDir = new HySString("");
            HySString csProjName = new HySString("");
            HySString csPrptyName = new HySString("");
            HySString csInitialName = new HySString("");
            HySString csXmlDir = new HySString("");
            McStructInfo csStrInf = new McStructInfo();
            //*プロジェクトディレクトリとプロジェクト名をジェネレータ情報からパス生成
            csStrInf.MakeCSFName(csProjPath, ref csProjDir, ref csProjName, ref csPrptyName, ref csInitialName, ref csXmlDir);
            // The property and initial file names are stored in csStrInf before any header is
            // written from it.
            csStrInf.SetPropertyXmlFileName(csPrptyName);
            csStrInf.SetInitialXmlFileName(csInitialName);

            try
            {
                // The structure XML is written to the project path itself, while the other files
                // go to csProjDir joined with a file name. SetXmlOutFlg is called on the
                // McPropertyInfoBase type, not on an instance.
                HySXmlWriter csStrWriter = new HySXmlWriter(csProjPath);
                McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_SEPARATE);
                HySXmlNode csStrNode = csStrInf.WriteStructureHeader(ref csStrWriter);

                // Save is reached only when the network generator fills the structure node. On
                // failure, bRet is cleared but the method does not return: the property, initial
                // and project steps still run, and a later SetSubData replaces this ack.
                if (m_csModelNetworkGenerator.CreateModelNetworkData(ref csGenIf, ref csStrNode, ref csStrWriter) == false)
                {
                    if (m_bBreakFlg)
                    {
                        //*=======================================================
                        //*【中止】ブレイク時
                        //*=======================================================
                        McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_BREAK_MEKE_MODELEINFO")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                        ((HySEventObject)csEvent).SetSubData(csInfo);
                    }
                    else
                    {
                        {
                            string sMsg = McMessage.GetString("MC_MSG_ERROR_MG_MAKE_MODELINFO");
                            McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(sMsg), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                            ((HySEventObject)csEvent).SetSubData(csInfo);
                        }
                    }
                    bRet = false;
                }
                else
                {
                    csStrWriter.Save();
                }
            }
            catch (Exception csEx)
            {
                // An exception from the writer, the header or the generator is logged with the
                // generator's name, and execution continues to the next step with bRet false.
                HySLog.LogOut(HySLog.ONLINE, "McModelGeneratorController::CreateSimulationInfo", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + ":(" + m_csModelNetworkGenerator.ToString() + ")" + csEx.Message);
                //*=======================================================
                //*【エラー処理】詳細処理
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_END_IN") + m_csModelNetworkGenerator.ToString()), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
                bRet = false;
            }

            //*=======================================================
            //*プロパティとイニシャルのパスを設定(同じパスになる)
            //*=======================================================
            HySString csPrptyPath = csProjDir + new HySString("\\") + csPrptyName;

            // csPrptyPath on the line above joins the directory and the property file name with a
            // backslash; "proj" and "prop.xml" give "proj\prop.xml". A second progress ack is then
            // sent before the property files are built.
            csAckInfo = new McMdlDtGenAckInfo(true, new HySString(McMessage.GetString("MC_MSG_INFO_MG_MAKING_START")), McMdlDtGenAckInfo.MODEL_GENERATION_PROGRESS);
            this.PutAckEvent(csAckInfo);

            try
            {
                // The system property node is appended only when the generator returns one. The
                // component element created after it stays detached until every element has
                // succeeded.
                HySXmlWriter csPrptyWriter = new HySXmlWriter(csPrptyPath);
                HySXmlNode csPrptyNode = csStrInf.WritePropertyHeader(ref csPrptyWriter);
                HySXmlNode csSystemPrptyNode = m_csModelNetworkGenerator.CreateSystemPorperty(ref csGenIf, ref csPrptyNode, ref csPrptyWriter);
                if (csSystemPrptyNode != null)
                {
                    csPrptyNode.AppendChild(csSystemPrptyNode);
                }
                HySXmlNode csPrptyComponentNode = csPrptyWriter.CreateElement(McDefine.xml_COMPONENT);

                // The initial file is placed in the same directory as the property file, and its
                // component element is also attached only at the end.
                HySXmlWriter csInitialWriter = new HySXmlWriter(csProjDir + new HySString("\\") + csInitialName);
                csStrInf.WriteInitialHeader(ref csInitialWriter);
                HySXmlNode csInitialComponentNode = csInitialWriter.CreateElement(McDefine.xml_COMPONENT);


                // The network generator's element list drives this loop: each element's library ID
                // and model kind select the parameter generator that writes its property and
                // initial data.
                McModelNetworkGeneratorBase.McElementTagInf csElemTag = null;
                HySID csLibId = null;
                HySObjectKind csMdlKind = null;
                McModelParameterGenerator csParaGenerator = null;
                HySDataLinkedList csElementList = m_csModelNetworkGenerator.GetElementList();
                long oCount = csElementList.GetCount();
                csElementList.SetCursorFirst();
                for (long i = 0; i < oCount; ++i)
                {
                    // The break flag is checked before each element, so a break stops at the next
                    // element. Because bRet becomes false, neither file is saved.
                    if (m_bBreakFlg == true)
                    {
                        //*=======================================================
                        //*【中止】ブレイク時
                        //*=======================================================
                        McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_BREAK_MEKE_MODELEINFO")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                        ((HySEventObject)csEvent).SetSubData(csInfo);
                        bRet = false;
                        break;
                    }

                    //*=======================================================
                    //*エレメントＩＤで、プロパティ生成クラスを呼び出し
                    //*=======================================================
                    csElemTag = csElementList.GetCursorData() as McModelNetworkGeneratorBase.McElementTagInf;
                    // Entries that are not McElementTagInf are skipped, and the cursor still
                    // advances at the end of the iteration.
                    if (csElemTag != null)
                    {
                        csLibId = csElemTag.GetLibID();
                        csMdlKind = csElemTag.GetMdlKind();
                        csParaGenerator = m_csModelNetworkGenerator.CreateExternalModelParameterGenerator(csLibId, csMdlKind, csElemTag.GetElmenetID());
                        // The network generator's own external parameter generator takes
                        // precedence, and the factory set is the fallback. When both return null,
                        // the element adds no data and raises no error.
                        if (csParaGenerator == null)
                        {
                            csParaGenerator = this.m_csMdlFactorySet.CreateModelParameterGenerator(csLibId, csMdlKind, csElemTag.GetElmenetID());
                        }

                        if (csParaGenerator != null)
                        {
                            try
                            {
                                // Property data is written before initial data for each element.
                                // Either call returning false stops the loop with bRet false and a
                                // failure ack naming the generator.
                                if (csParaGenerator.CreateModelPropertyData(ref csGenIf, ref csPrptyComponentNode, ref csPrptyWriter) == false)
                                {
                                    //*=======================================================
                                    //*【エラー処理】詳細処理
                                    //*=======================================================
                                    bRet = false;
                                    McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_INFO_MG_MAKING_START") + csParaGenerator.ToString()), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                                    ((HySEventObject)csEvent).SetSubData(csInfo);
                                    break;
                                }

                                if (csParaGenerator.CreateInitialData(ref csGenIf, ref csInitialComponentNode, ref csInitialWriter) == false)
                                {
                                    //*=======================================================
                                    //*【エラー処理】詳細処理
                                    //*=======================================================
                                    bRet = false;
                                    McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_MAKE_PROPETYINFO") + csParaGenerator.ToString()), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                                    ((HySEventObject)csEvent).SetSubData(csInfo);
                                    break;
                                }
                            }
                            catch (Exception csEx)
                            {
                                // An exception inside one element is caught here rather than by
                                // the outer handler. It is logged with that parameter generator's
                                // name and ends the loop.
                                HySLog.LogOut(HySLog.ONLINE, "McModelGeneratorController::CreateSimulationInfo", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + ":(" + csParaGenerator.ToString() + ")" + csEx.Message);
                                //*=======================================================
                                //*【エラー処理】詳細処理
                                //*=======================================================
                                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_END_IN") + csParaGenerator.ToString()), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                                ((HySEventObject)csEvent).SetSubData(csInfo);
                                bRet = false;
                                break;
                            }
                        }
                    }
                    csElementList.MoveCursorNext();
                }

                // Both component nodes are attached and both files saved only when bRet is still
                // true, which includes the earlier structure step. After a structure failure,
                // neither file is saved even if every element succeeded. The property component
                // goes under the property header node, while the initial component is appended to
                // the writer directly.
                if (bRet)
                {
                    csPrptyNode.AppendChild(csPrptyComponentNode);
                    csInitialWriter.AppendChild(csInitialComponentNode);
                    //*プロパティＸＭＬファイル出力
                    csPrptyWriter.Save();
                    //*イニシャルＸＭＬファイル出力
                    csInitialWriter.Save();
                }
            }
            catch (Exception csEx)
            {
                // This catches failures outside the per-element handler, such as writer creation,
                // the headers, CreateSystemPorperty or GetElementList, and marks the run as
                // failed.
                HySLog.LogOut(HySLog.ONLINE, "McModelGeneratorController::CreateSimulationInfo", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + ":" + csEx.Message);
                //*=======================================================
                //*【エラー処理】詳細処理
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_DETECT_END")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
                bRet = false;
            }

            //*=======================================================
            //*Project.xmlの出力
            //*=======================================================
            try
            {
                // The project XML is attempted whatever bRet is. Its time range starts at the
                // current time, ends at that time plus HySTime(6, 0, 0), and uses HySTime(60) as
                // the step. All three are fixed here, not taken from csMdlDt.
                HySXmlWriter csProjWitre = new HySXmlWriter(csProjDir + new HySString("\\") + csXmlDir);
                HySTime oFrom = HySCalendar.CreateNowTime();
                HySTime oUntil = oFrom + new HySTime(6, 0, 0);
                HySTime oTimestep = new HySTime(60);
                csStrInf.ProjectXML(ref csProjWitre, csProjName, oFrom, oUntil, oTimestep);
                csProjWitre.Save();
            }
            catch (Exception csEx)
            {
                HySLog.LogOut(HySLog.ONLINE, "McModelGeneratorController::CreateSimulationInfo", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + ": " + csEx.Message);

                //*=======================================================
                //*【エラー処理】詳細処理
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(false, new HySString(McMessage.GetString("MC_MSG_ERROR_MG_CREATE_PROJECTFILE")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
                bRet = false;
            }

            // The completion ack is set only when every step succeeded. Otherwise the sub data
            // holds the failure ack from the last step that failed.
            if (bRet)
            {
                //*=======================================================
                //*【終了】終了時
                //*=======================================================
                McMdlDtGenAckInfo csInfo = new McMdlDtGenAckInfo(true, new HySString(McMessage.GetString("MC_MSG_INFO_MG_COMPLETE")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK);
                ((HySEventObject)csEvent).SetSubData(csInfo);
            }

            return bRet;
        }

        /// <summary>
        /// シーケンス生成中止処理
        /// </summary>
        /// <param name="csEvent">イベント情報</param>
        /// <returns>成功：true / 失敗：false</returns>
        public virtual bool BreakCreation(ref HySSysEvent csEvent)
        {
            // The flag is read by CreateSimulationInfo right after the generator is created, when
            // the pre-check or network creation fails, and before each element. The call is also
            // forwarded to the current generator if one has been created. The generator field is
            // kept after a run ends, so a call between runs reaches the last generator, and the
            // flag is cleared when the next run starts. The method returns true in every case.
            m_bBreakFlg = true;

            if (m_csModelNetworkGenerator != null)
            {
                this.m_csModelNetworkGenerator.BreakCreation();
            }

            return true;
        }


        /// <summary>
        /// ビジネスプロシージャのセット
        /// </summary>
        /// <param name="csBusiProc">ビジネスプロシージャ</param>
        public virtual void SetBusiProcedure(McBusiProcedure csBusiProc)
        {
            // PutAckEvent and PutEvent both call this procedure, so it must be set before
            // CreateSimulationInfo sends its first progress ack.
            m_csBusiProc = csBusiProc;
        }

        /// <summary>
        /// アックイベント処理
        /// </summary>
        /// <param name="csSubDt">サブデータ</param>
        protected virtual void PutAckEvent(McMdlDtGenAckInfo csSubDt)
        {
            // Builds a new event addressed to the viewer, with the common simulation command and
            // the data-create sub event number. It takes the simulation kind from the business
            // procedure and then hands the event to it.
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_SIMULATION_COMMON);
            csEvent.SetSubEventNo(HySSimulatorDefine.SIMULATION_DATA_CREATE);
            csEvent.SetSubData(csSubDt);
            csEvent.SetToSimKind(m_csBusiProc.GetSimKind());
            m_csBusiProc.PutEvent(csEvent);
        }

        /// <summary>
        /// イベント処理
        /// </summary> 
        /// <param name="csEvent">イベント</param>
        protected virtual void PutEvent(HySSysEvent csEvent)
        {
            // Changes the destination on the event passed in, not on a copy, before forwarding it
            // to the business procedure.
            csEvent.SetTo(HySSysEvent.OBJID_VIEWER);
            m_csBusiProc.PutEvent(csEvent);
        }

        #endregion
    }
}
