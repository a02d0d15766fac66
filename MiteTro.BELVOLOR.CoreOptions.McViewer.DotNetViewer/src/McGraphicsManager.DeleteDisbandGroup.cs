/*
 * Removes selected items from a block diagram, dissolves a group back into the level that holds
 * it, and builds a new group from a set of items. Throughout, the graphic elements, their ports
 * and connector lines are kept in step with the McStructGroupElement model behind them. Each
 * public method first picks the working lists: the caller's top-level lists when there is no
 * enclosing group, otherwise that group's own element and line lists. When a line goes, the port
 * at its far end goes with it unless that port is of kind Label or Char, and the port's owner is
 * then passed to ReSetPortPosition. DelElement is driven by the shared m_csSelectionList and trims
 * it through DelSelectionList as it goes. DisbandObject calls ReSetElementPositionInGroup to move
 * the children before they are handed to the parent level.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using SymbolDrawKind = MiteTro.BELVOLOR.Interface.McDefine.SymbolDrawKind;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    #region << nameSpace >>
    #endregion

    #region << class summary >>
    /// <summary>
    /// グラフィックス管理クラス
    /// </summary>
    #endregion
    public partial class McGraphicsManager : McGraphicsRoot
    {
        #region << 定数メンバ宣言 >>
        #endregion

        #region << private変数メンバ宣言 >>
        #endregion

        #region << public変数メンバ宣言 >>
        #endregion

        #region << コンストラクタ/デストラクタ >>
        #endregion

        #region << privateメンバ関数 >>
        #endregion

        #region << 外部向けメソッド宣言 >>
        #region << オブジェクト操作メソッド >>

        /// <summary>
        /// キャンバスサブ部品・線コネクタ一括削除
        /// </summary>
        /// <param name="csTopElmList">シンボル配列</param>
        /// <param name="csTopLineList">線配列</param>
        /// <param name="csParent">親Element</param>
        public void DelElement(List<McGraphicsElement> csTopElmList, List<McGraphicsElement> csTopLineList, McGraphicsGroupElement csParent)
        {
            McGraphicsElement csInPortElm = null;
            McGraphicsElement csOutPortElm = null;
            // Scratch holders reused by every search below: GetPortID fills the two end IDs of a
            // line or port, and GetPort then turns each ID into the port element it names.
            HySIdentifier csInPortParentID = null, csOutPortParentID = null;
            // Reference ID for the tests in the second pass, where a line search runs only when
            // both IDs read from the selected port differ from it.
            HySIdentifier blankID = new HySID("");

            List<McGraphicsElement> csElmList = null;
            List<McGraphicsElement> csLineList = null;

            //Groupの親がいなければcsDiagramを、いればGroup化
            if (null == csParent)
            {
                // With no enclosing group, the caller's lists are used directly, so every removal
                // below changes them in place.
                csElmList = csTopElmList;
                csLineList = csTopLineList;
            }
            else
            {
                // Otherwise the lists returned by the enclosing group are used, and removals act
                // on those list objects.
                csElmList = csParent.GetGroupElementList();
                csLineList = csParent.GetGroupLineElementList();
            }

            //選択されているオブジェクトを他から削除
            for (int j = 0; j < m_csSelectionList.Count; j++)
            {
                //選択されているオブジェクトがコネクタのとき
                if (SymbolDrawKind.Connector == m_csSelectionList[j].GetSymbolDrawKind())
                {
                    // The selected connector is looked for among the lines of this level by ID; if
                    // no line at this level matches, nothing is removed for that entry.
                    for (int l = 0; l < csLineList.Count; l++)
                    {
                        //線の配列の中に選択されているオブジェクトIDが確認できたとき
                        if (m_csSelectionList[j].GetID().Equals(csLineList[l].GetID()))
                        {
                            //コネクタの両端の情報制御から削除
                            csLineList[l].GetPortID(ref csInPortParentID, ref csOutPortParentID);

                            // Both end ports are resolved from the IDs just read, and the in end
                            // and the out end are then treated the same way.
                            csInPortElm = csLineList[l].GetPort(csInPortParentID);
                            csOutPortElm = csLineList[l].GetPort(csOutPortParentID);

                            //Char部品でなければ、コネクタのポート削除
                            if (csInPortElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csInPortElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                            {
                                // Ports of kind Label or Char are kept. Any other end port drops
                                // out of the selection, is removed from the element that owns it,
                                // and makes that owner lay out its remaining ports again.
                                DelSelectionList((HySString)csInPortElm.GetID().GetString());
                                csInPortElm.GetParentElm().DelPort(csInPortElm.GetID());
                                ReSetPortPosition(csInPortElm.GetParentElm());
                            }

                            //Char部品でなければ、コネクタのポート削除
                            if (csOutPortElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csOutPortElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                            {
                                // The same rule applies to the out end, so a line joining two
                                // ordinary ports takes both of them away.
                                DelSelectionList((HySString)csOutPortElm.GetID().GetString());
                                csOutPortElm.GetParentElm().DelPort(csOutPortElm.GetID());
                                ReSetPortPosition(csOutPortElm.GetParentElm());
                            }

                            //コネクタの参照している親要素リストからコネクタを削除
                            if (csParent == null)
                            {
                                ((McStructGroupElement)m_csMcStructInfo).DeleteConnection(csLineList[l].GetID());
                            }
                            else
                            {
                                ((McStructGroupElement)csParent.GetViewerElm()).DeleteConnection(csLineList[l].GetID());
                            }

                            //コネクタ(線)を削除
                            DelSelectionList((HySString)csLineList[l].GetID().GetString());
                            // The line leaves csLineList only after its ends and its model
                            // connection are gone, because those are reached through csLineList[l]
                            // up to here. Setting j to -1 then restarts the outer scan from the
                            // first selected entry, since the lists have changed. The restart ends
                            // because the removed line can no longer match.
                            csLineList.RemoveAt(l);

                            //削除後のキャンバス配置を再検索するためにj変数を初期化する。
                            j = -1;

                            //削除したので抜ける
                            break;
                        }
                    }
                }
                //選択されているオブジェクトが、キャンバスサブ部品の場合
                else
                {
                    // A non-connector entry is looked for among the elements of this level. An
                    // entry not found here is left untouched, and only entries of kind Label or
                    // Char are picked up again by the second pass.
                    for (int l = 0; l < csElmList.Count; l++)
                    {
                        //キャンバスサブ配置の配列中にオブジェクトIDが一致するものを検索したとき
                        if (m_csSelectionList[j].GetID().Equals(csElmList[l].GetID()))
                        {
                            //キャンバスサブ部品が持つポート数分ループ
                            for (int k = 0; k < csElmList[l].GetPortCount(); k++)
                            {
                                //コネクタ配列数分ループ
                                for (int m = 0; m < csLineList.Count; m++)
                                {
                                    //コネクタ配列のポートIDを取得
                                    csLineList[m].GetPortID(ref csInPortParentID, ref csOutPortParentID);

                                    //前方ポートIDを取得
                                    csInPortElm = csLineList[m].GetPort(csInPortParentID);

                                    //後方ポートIDを取得
                                    csOutPortElm = csLineList[m].GetPort(csOutPortParentID);

                                    //キャンバスサブ部品のポート配列のポートIDがコネクタ配列の前方ポートIDと一致したとき
                                    if (csElmList[l].GetPort(k).Equal(csInPortElm.GetID()))
                                    {
                                        //削除するキャンバスサブ部品に接続している後方ポートに接続しているポートがChar部品でなければ
                                        if (csOutPortElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csOutPortElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                        {
                                            //コネクタ配列の該当後方ポートを削除
                                            DelSelectionList((HySString)csOutPortElm.GetID().GetString());
                                            // The selected element owns the in end, so the far
                                            // port is the out end on another element. That port is
                                            // removed from its owner unless it is a Label or Char
                                            // port.
                                            csOutPortElm.GetParentElm().DelPort(csOutPortElm.GetID());
                                            ReSetPortPosition(csOutPortElm.GetParentElm());
                                        }

                                        //コネクタの参照している親要素リストからコネクタを削除
                                        if (csParent == null)
                                        {
                                            ((McStructGroupElement)m_csMcStructInfo).DeleteConnection(csLineList[m].GetID());
                                        }
                                        else
                                        {
                                            ((McStructGroupElement)csParent.GetViewerElm()).DeleteConnection(csLineList[m].GetID());
                                        }

                                        //コネクタ(線)を削除
                                        DelSelectionList((HySString)csLineList[m].GetID().GetString());
                                        // For each port k only the first line found touching it is
                                        // removed and its model connection deleted; the break then
                                        // moves on to the next port.
                                        csLineList.RemoveAt(m);

                                        break;
                                    }
                                    //キャンバスサブ部品のポート配列のポートIDがコネクタ配列の後方ポートIDと一致したとき
                                    else if (csElmList[l].GetPort(k).Equal(csOutPortElm.GetID()))
                                    {
                                        //削除するキャンバスサブ部品に接続している前方ポートに接続しているポートがChar部品でなければ
                                        if (csInPortElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csInPortElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                        {
                                            //コネクタ配列の該当前方ポートを削除
                                            DelSelectionList((HySString)csInPortElm.GetID().GetString());
                                            // Mirror case: the selected element owns the out end,
                                            // so the in-end port is the one removed from its owner
                                            // under the same Label/Char rule.
                                            csInPortElm.GetParentElm().DelPort(csInPortElm.GetID());
                                            ReSetPortPosition(csInPortElm.GetParentElm());
                                        }

                                        //コネクタの参照している親要素リストからコネクタを削除
                                        if (csParent == null)
                                        {
                                            ((McStructGroupElement)m_csMcStructInfo).DeleteConnection(csLineList[m].GetID());
                                        }
                                        else
                                        {
                                            ((McStructGroupElement)csParent.GetViewerElm()).DeleteConnection(csLineList[m].GetID());
                                        }

                                        //コネクタ(線)を削除
                                        DelSelectionList((HySString)csLineList[m].GetID().GetString());
                                        csLineList.RemoveAt(m);

                                        break;
                                    }
                                }

                                //キャンバスサブ部品のポート削除
                                DelSelectionList((HySString)csElmList[l].GetPort(k).GetID().GetString());
                            }

                            //親要素リストからキャンバスサブ部品を削除
                            if (csParent == null)
                            {
                                ((McStructGroupElement)m_csMcStructInfo).RemoveElement(csElmList[l].GetID());
                            }
                            else
                            {
                                ((McStructGroupElement)csParent.GetViewerElm()).RemoveElement(csElmList[l].GetID());
                            }

                            //配列からキャンバスサブ部品を削除
                            csElmList.RemoveAt(l);

                            //削除後のキャンバス配置を再検索するためにj変数を初期化する。
                            j = -1;

                            //削除したので抜ける
                            break;
                        }
                    }
                }
            }

            //選択したオブジェクトの親グループから削除
            //初期化
            McGraphicsElement csTempPort = null;
            // Second pass, for entries of kind Label or Char. These sit as ports on a group, so
            // each one is cut from its owner group, from the lines on either side of it and from
            // the model, and then the scan restarts.
            HySIdentifier csUpDIRID = null, csRightDownID = null;

            //選択したオブジェクトIDで確認
            for (int j = 0; j < m_csSelectionList.Count; j++)
            {
                //選択したオブジェクトが連結部品であるかどうか
                if (SymbolDrawKind.Label == m_csSelectionList[j].GetSymbolDrawKind() || SymbolDrawKind.Char == m_csSelectionList[j].GetSymbolDrawKind())
                {
                    // If there is no csParent, or the port's owner is some group other than
                    // csParent, that owner is edited here. Otherwise the port lies on csParent
                    // itself and the else branch edits csParent and the level above it. Testing
                    // null first keeps the else branch from ever running with a null csParent.
                    if (null == csParent || !csParent.GetID().Equals(m_csSelectionList[j].GetParentElm().GetID()))
                    {
                        // The port is detached from its owner and the owner's ports are laid out
                        // again before the lines that use the port are looked up.
                        m_csSelectionList[j].GetParentElm().DelPort(m_csSelectionList[j].GetID());
                        ReSetPortPosition(m_csSelectionList[j].GetParentElm());
                        ((McGraphicsTransElement)m_csSelectionList[j]).GetTransID(ref csUpDIRID, ref csRightDownID);
                        // GetTransID gives the IDs on the port's inner side. Only when both differ
                        // from blankID are the owner group's own lines searched for one that ends
                        // at this port.
                        if (!csUpDIRID.Equals(blankID) && !csRightDownID.Equals(blankID))
                        {
                            // The owner is cast to McGraphicsGroupElement to reach its lines, and
                            // only the first matching line is removed.
                            for (int l = 0; l < ((McGraphicsGroupElement)m_csSelectionList[j].GetParentElm()).GetLineElmCount(); l++)
                            {
                                ((McGraphicsGroupElement)m_csSelectionList[j].GetParentElm()).GetLineElement(l).GetPortID(ref csInPortParentID, ref csOutPortParentID);
                                csInPortElm = ((McGraphicsGroupElement)m_csSelectionList[j].GetParentElm()).GetLineElement(l).GetPort(csInPortParentID);
                                csOutPortElm = ((McGraphicsGroupElement)m_csSelectionList[j].GetParentElm()).GetLineElement(l).GetPort(csOutPortParentID);
                                // A line matches if either end is the selected port, and the other
                                // end becomes csTempPort. If both ends were the selected port, the
                                // later test wins and csTempPort is the in end.
                                if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()) || csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                {
                                    if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csOutPortElm;
                                    }
                                    if (csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csInPortElm;
                                    }
                                    // The far end is removed from its owner unless it is a Label
                                    // or Char port, the same rule as in the first pass.
                                    if (csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Label && csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                    {
                                        csTempPort.GetParentElm().DelPort(csTempPort.GetID());
                                        ReSetPortPosition(csTempPort.GetParentElm());
                                    }
                                    ((McGraphicsGroupElement)m_csSelectionList[j].GetParentElm()).DelLineElement(l);
                                    break;
                                }
                            }
                        }
                        // GetPortID gives the IDs on the port's outer side, overwriting the
                        // inner-side values in the same two variables. When both differ from
                        // blankID, the line at this level that reaches the port is removed in the
                        // same way.
                        m_csSelectionList[j].GetPortID(ref csUpDIRID, ref csRightDownID);
                        if (!csUpDIRID.Equals(blankID) && !csRightDownID.Equals(blankID))
                        {
                            for (int l = 0; l < csLineList.Count; l++)
                            {
                                // Line end IDs go into the same variables again; the outer-side
                                // values are not needed once the test above has passed.
                                csLineList[l].GetPortID(ref csUpDIRID, ref csRightDownID);
                                csInPortElm = csLineList[l].GetPort(csUpDIRID);
                                csOutPortElm = csLineList[l].GetPort(csRightDownID);
                                if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()) || csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                {
                                    if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csOutPortElm;
                                    }
                                    if (csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csInPortElm;
                                    }
                                    if (csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Label && csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                    {
                                        csTempPort.GetParentElm().DelPort(csTempPort.GetID());
                                        ReSetPortPosition(csTempPort.GetParentElm());
                                    }
                                    // Only the first outer line touching the port is removed from
                                    // csLineList before the search stops.
                                    csLineList.RemoveAt(l);
                                    break;
                                }
                            }
                        }
                        //データ再構築
                        if (csParent == null)
                        {
                            ((McStructGroupElement)m_csSelectionList[j].GetParentElm().GetViewerElm())
                                .DeleteRelayPort(m_csSelectionList[j].GetID(), (McStructGroupElement)m_csMcStructInfo);
                        }
                        else
                        {
                            ((McStructGroupElement)m_csSelectionList[j].GetParentElm().GetViewerElm())
                                .DeleteRelayPort(m_csSelectionList[j].GetID(), (McStructGroupElement)csParent.GetViewerElm());
                        }
                        ((McStructElement)(McStructGroupElement)m_csSelectionList[j].GetParentElm().GetViewerElm()).DelPort(m_csSelectionList[j].GetID());
                        //表示リストから削除
                        DelSelectionList((HySString)m_csSelectionList[j].GetID().GetString());
                        // The model update passes the owner group's model together with the model
                        // one level up: m_csMcStructInfo at top level, otherwise csParent's model.
                        // The port is then dropped from the owner's model and from the selection,
                        // and the scan restarts from index 0.
                        j = -1;
                    }
                    else
                    {
                        // The port belongs to csParent, so it is removed from csParent and
                        // csParent's remaining ports are laid out again.
                        csParent.DelPort(m_csSelectionList[j].GetID());
                        ReSetPortPosition(csParent);
                        ((McGraphicsTransElement)m_csSelectionList[j]).GetTransID(ref csUpDIRID, ref csRightDownID);
                        if (!csUpDIRID.Equals(blankID) && !csRightDownID.Equals(blankID))
                        {
                            // Inner side: the lines inside csParent that end at the port are
                            // searched, and the first match is removed together with its far-end
                            // port.
                            for (int l = 0; l < csParent.GetLineElmCount(); l++)
                            {
                                csParent.GetLineElement(l).GetPortID(ref csInPortParentID, ref csOutPortParentID);
                                csInPortElm = csParent.GetLineElement(l).GetPort(csInPortParentID);
                                csOutPortElm = csParent.GetLineElement(l).GetPort(csOutPortParentID);
                                if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()) || csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                {
                                    if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csOutPortElm;
                                    }
                                    if (csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        csTempPort = csInPortElm;
                                    }
                                    if (csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Label && csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                    {
                                        csTempPort.GetParentElm().DelPort(csTempPort.GetID());
                                        ReSetPortPosition(csTempPort.GetParentElm());
                                    }
                                    csParent.DelLineElement(l);
                                    break;
                                }
                            }
                        }
                        // Outer side: the lines reaching csParent's port live one level up, either
                        // in the grandparent group or, when csParent has no parent, in
                        // csTopLineList.
                        m_csSelectionList[j].GetPortID(ref csUpDIRID, ref csRightDownID);
                        if (!csUpDIRID.Equals(blankID) && !csRightDownID.Equals(blankID))
                        {
                            //親の子グループからの削除
                            McGraphicsElement csGrandMaster = csParent.GetParentElm();
                            //親グループが(つまり孫グループがいたら)
                            if (null != csGrandMaster)
                            {
                                // Grandparent case: the same match-and-remove step as above, run
                                // on the grandparent's line list.
                                for (int l = 0; l < ((McGraphicsGroupElement)csGrandMaster).GetLineElmCount(); l++)
                                {
                                    ((McGraphicsGroupElement)csGrandMaster).GetLineElement(l).GetPortID(ref csInPortParentID, ref csOutPortParentID);
                                    csInPortElm = ((McGraphicsGroupElement)csGrandMaster).GetLineElement(l).GetPort(csInPortParentID);
                                    csOutPortElm = ((McGraphicsGroupElement)csGrandMaster).GetLineElement(l).GetPort(csOutPortParentID);
                                    if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID())
                                        || csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                        {
                                            csTempPort = csOutPortElm;
                                        }
                                        if (csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                        {
                                            csTempPort = csInPortElm;
                                        }
                                        if (csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Label && csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                        {
                                            csTempPort.GetParentElm().DelPort(csTempPort.GetID());
                                            ReSetPortPosition(csTempPort.GetParentElm());
                                        }
                                        ((McGraphicsGroupElement)csGrandMaster).DelLineElement(l);
                                        break;
                                    }
                                }
                            }
                            //孫グループがない場合
                            else
                            {
                                // With no grandparent, csParent sits at top level, so the outer
                                // line is in the caller's top-level list. It cannot be in
                                // csLineList, which here is csParent's own list.
                                for (int l = 0; l < csTopLineList.Count; l++)
                                {
                                    csTopLineList[l].GetPortID(ref csInPortParentID, ref csOutPortParentID);
                                    csInPortElm = csTopLineList[l].GetPort(csInPortParentID);
                                    csOutPortElm = csTopLineList[l].GetPort(csOutPortParentID);
                                    if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID())
                                        || csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                    {
                                        if (csInPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                        {
                                            csTempPort = csOutPortElm;
                                        }
                                        if (csOutPortElm.GetID().Equals(m_csSelectionList[j].GetID()))
                                        {
                                            csTempPort = csInPortElm;
                                        }
                                        if (csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Label && csTempPort.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                        {
                                            csTempPort.GetParentElm().DelPort(csTempPort.GetID());
                                            ReSetPortPosition(csTempPort.GetParentElm());
                                        }
                                        csTopLineList.RemoveAt(l);

                                        break;
                                    }
                                }
                            }
                        }
                        // This model update mirrors the first branch, but the owner is csParent,
                        // and the level above is its parent's model or m_csMcStructInfo at top
                        // level.
                        if (csParent.GetParentElm() == null)
                        {
                            ((McStructGroupElement)csParent.GetViewerElm()).DeleteRelayPort(
                                m_csSelectionList[j].GetID(), (McStructGroupElement)m_csMcStructInfo);
                        }
                        else
                        {
                            ((McStructGroupElement)csParent.GetViewerElm()).DeleteRelayPort(
                                m_csSelectionList[j].GetID(), (McStructGroupElement)csParent.GetParentElm().GetViewerElm());
                        }
                        ((McStructElement)(McStructGroupElement)csParent.GetViewerElm()).DelPort(m_csSelectionList[j].GetID());
                        DelSelectionList((HySString)m_csSelectionList[j].GetID().GetString());
                        // The entry is dropped and the scan restarts from index 0; entries of
                        // other kinds are skipped by this pass.
                        j = -1;
                    }
                }
            }
        }

        /// <summary>
        /// グループ解除
        /// </summary>
        /// <param name="csDisbandElm">解除するグループ</param>
        /// <param name="csTopElmList">解除する親の子部品リスト</param>
        /// <param name="csTopLineList">解除する親の子線リスト</param>
        public void DisbandObject(McGraphicsGroupElement csDisbandElm, List<McGraphicsElement> csTopElmList, List<McGraphicsElement> csTopLineList)
        {
            McGraphicsElement csInElm;
            McGraphicsElement csOutElm;
            McGraphicsElement csTemp;
            McGraphicsElement csChildPort;
            int i;
            long j;
            // csUpDIRID and csRightDownID hold a port's outer-side IDs from GetPortID.
            // csRluInPortID and csRluOutPortID hold its inner-side IDs from GetTransID, and
            // csRelayInPortID and csRelayOutPortID hold the end IDs of a line.
            HySIdentifier csUpDIRID = null;
            HySIdentifier csRightDownID = null;
            HySIdentifier csRluInPortID = null;
            HySIdentifier csRluOutPortID = null;
            HySIdentifier csRelayInPortID = null;
            HySIdentifier csRelayOutPortID = null;
            // Collects the new content of the parent level: the parent's elements without the
            // group, later followed by the group's children. ReSetElementPositionInGroup moves
            // those children to the parent's coordinates before any port work starts.
            List<McGraphicsElement> csDisbandChildList = new List<McGraphicsElement>();
            List<McGraphicsElement> csElmList = null;
            List<McGraphicsElement> csLineList = null;
            //Groupの親がいなければcsDiagramを、いればGroup化
            if (null == csDisbandElm.GetParentElm())
            {
                // The working level is where the group sits: the caller's lists when the group has
                // no parent, otherwise its parent's lists.
                csElmList = csTopElmList;
                csLineList = csTopLineList;
            }
            else
            {
                csElmList = ((McGraphicsGroupElement)csDisbandElm.GetParentElm()).GetGroupElementList();
                csLineList = ((McGraphicsGroupElement)csDisbandElm.GetParentElm()).GetGroupLineElementList();
            }
            //解除するGroup部品を参照する親の子リストから
            //解除するGroup部品を削除
            for (i = 0; i < csElmList.Count; i++)
            {
                //解除するGroup部品のIDと同じIDの部品以外をリスト化
                if (!csElmList[i].GetID().Equals(csDisbandElm.GetID()))
                {
                    // The other elements keep their original order, and csElmList itself is left
                    // unchanged until the end.
                    csDisbandChildList.Add(csElmList[i]);
                }
            }
            //内包するGroup部品のGroup領域を考慮した新しい座標を割り当てる
            ReSetElementPositionInGroup(csDisbandElm);
            //解除するGroup部品のポート数分ループ
            for (j = 0; j < csDisbandElm.GetPortCount(); j++)
            {
                //解除するGroup部品自身が持っているポートを取得
                csInElm = csDisbandElm.GetPort(j);
                //解除するGroup部品自身しているポートの相手IDを取得
                csInElm.GetPortID(ref csUpDIRID, ref csRightDownID);
                ((McGraphicsTransElement)csInElm).GetTransID(ref csRluInPortID, ref csRluOutPortID);
                //解除するGroup部品自身が持つポートがConnectorと繋がっていた場合
                if (csUpDIRID.ToString() != "" && csRightDownID.ToString() != "")
                {
                    //中継部品と繋がっていない場合
                    if ((csRluInPortID.ToString() == "" || csRluOutPortID.ToString() == ""))
                    {
                        //解除するGroup部品の親の子グループリストのConnectorリスト数分ループ
                        for (i = csLineList.Count - 1; i >= 0; i--)
                        {
                            //解除するGroup部品の親の子グループリストのConnector部品のポートを取得
                            csLineList[i].GetPortID(ref csRelayInPortID, ref csRelayOutPortID);
                            //解除するポートと、Connector部品のポートIDが同じものを検索
                            if (csInElm.GetID().Equals(csRelayInPortID) || csInElm.GetID().Equals(csRelayOutPortID))
                            {
                                //解除接続部品を繋がっているイン・アウト取得
                                csTemp = csLineList[i].GetPort(csRelayInPortID);
                                // The loop runs backwards so that RemoveAt below does not skip a
                                // line, and every line touching the port is removed, not just the
                                // first. csTemp is the in end and csOutElm the out end; whichever
                                // one is not the group port is the far end.
                                csOutElm = csLineList[i].GetPort(csRelayOutPortID);

                                // When the group port is the in end, the out-end port is removed
                                // unless it is a Label or Char port.
                                if (csInElm.GetID().Equals(csRelayInPortID) && csOutElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csOutElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                {
                                    //Connectorの逆側のポートを削除
                                    csOutElm.GetParentElm().DelPort(csOutElm.GetID());
                                    ReSetPortPosition(csOutElm.GetParentElm());
                                }
                                // When the group port is the out end, the in-end port is removed
                                // under the same rule.
                                if (csInElm.GetID().Equals(csRelayOutPortID) && csTemp.GetSymbolDrawKind() != SymbolDrawKind.Label && csTemp.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                {
                                    //Connectorの逆側のポートを削除
                                    csTemp.GetParentElm().DelPort(csTemp.GetID());
                                    ReSetPortPosition(csTemp.GetParentElm());
                                }

                                //該当するConnectorを削除
                                csLineList.RemoveAt(i);
                            }
                        }
                    }
                }
                // Second case, which cannot overlap the first: an outer-side ID is empty while
                // both inner-side IDs are set. Lines inside the group that end at the port lose
                // their far-end port here but stay in the group. The move loop below skips them
                // because one of their ends lies on the group.
                if (csUpDIRID.ToString() == "" || csRightDownID.ToString() == "")
                {
                    //中継部品と繋がっている場合
                    if (csRluInPortID.ToString() != "" && csRluOutPortID.ToString() != "")
                    {
                        // The lines are counted down as in the loop above, and every matching line
                        // is processed, not just the first.
                        for (i = (int)csDisbandElm.GetLineElmCount() - 1; i >= 0; i--)
                        {
                            //解除するGroup配列から、解除部品自身が持っているポートと、ポートが接続している参照IDが同じものを検索
                            csDisbandElm.GetLineElement(i).GetPortID(ref csRelayInPortID, ref csRelayOutPortID);
                            if (csInElm.GetID().Equals(csRelayInPortID) || csInElm.GetID().Equals(csRelayOutPortID))
                            {
                                //解除接続部品を繋がっているイン・アウト取得
                                csTemp = csDisbandElm.GetLineElement(i).GetPort(csRelayInPortID);
                                csOutElm = csDisbandElm.GetLineElement(i).GetPort(csRelayOutPortID);

                                // The same far-end rule as at the outer level: whichever end is
                                // not the group port is removed unless it is a Label or Char port.
                                if (csInElm.GetID().Equals(csRelayInPortID) && csOutElm.GetSymbolDrawKind() != SymbolDrawKind.Label && csOutElm.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                {
                                    //Connectorの逆側のポートを削除
                                    csOutElm.GetParentElm().DelPort(csOutElm.GetID());
                                    ReSetPortPosition(csOutElm.GetParentElm());
                                }
                                if (csInElm.GetID().Equals(csRelayOutPortID) && csTemp.GetSymbolDrawKind() != SymbolDrawKind.Label && csTemp.GetSymbolDrawKind() != SymbolDrawKind.Char)
                                {
                                    //Connectorの逆側のポートを削除
                                    csTemp.GetParentElm().DelPort(csTemp.GetID());
                                    ReSetPortPosition(csTemp.GetParentElm());
                                }
                            }
                        }
                    }
                }
            }

            //解除するGroup部品を親要素から削除
            if (null == csDisbandElm.GetParentElm())
            {
                ((McStructGroupElement)m_csMcStructInfo).Disband(csDisbandElm.GetID());
            }
            else
            {
                ((McStructGroupElement)csDisbandElm.GetParentElm().GetViewerElm()).Disband(csDisbandElm.GetID());
            }

            //Groupが内包するCmp部品のデータ再構築
            for (j = 0; j < csDisbandElm.GetPortCount(); j++)
            {
                // Second port pass, run after the model Disband. For each group port with both
                // outer-side IDs set, the first line at this level touching it is either rewired
                // to a child's port or removed.
                csInElm = csDisbandElm.GetPort(j);
                csInElm.GetPortID(ref csUpDIRID, ref csRightDownID);

                //解除するGroup部品自身が持つポートがConnectorと繋がっていた場合
                if (csUpDIRID.ToString() != "" && csRightDownID.ToString() != "")
                {
                    //解除するGroup部品の親の子グループリストのConnectorリスト数分ループ
                    //ConnectorリストからGroup部品自身が持つポートと繋がっているConnectorを検索
                    for (i = csLineList.Count - 1; i >= 0; i--)
                    {
                        // Here the ends are read by index 0 and 1 rather than by ID, and the
                        // rewiring below rebuilds that same pair.
                        csTemp = csLineList[i].GetPort(0);
                        csOutElm = csLineList[i].GetPort(1);

                        // The port matches one end. GetTransID re-reads the port's inner-side IDs
                        // into csUpDIRID and csRightDownID; if both are set the line is rewired,
                        // otherwise it is removed.
                        if (csInElm.GetID().Equals(csTemp.GetID()) || csInElm.GetID().Equals(csOutElm.GetID()))
                        {
                            ((McGraphicsTransElement)csInElm).GetTransID(ref csUpDIRID, ref csRightDownID);
                            if (csUpDIRID.ToString() != "" && csRightDownID.ToString() != "")
                            {
                                // The line's end IDs are used as keys when each child is asked for
                                // its port.
                                csLineList[i].GetPortID(ref csRelayInPortID, ref csRelayOutPortID);

                                //中継部品とConnectorが接続している場合、Connectorを解除するGroupの子部品のポートに接続し直す
                                if (csInElm.GetSymbolDrawKind() == SymbolDrawKind.Label)
                                {
                                    //Group部品の子部品数分ループ
                                    for (int l = 0; l < csDisbandElm.GetElmCount(); l++)
                                    {
                                        //Group部品配列から中継部品の子ポートを取得
                                        csChildPort = csDisbandElm.GetElement(l).GetPort(csRelayOutPortID);

                                        //中継部品の子ポートと、Connector後方ポートと接続しているポートが一致したとき
                                        if (csChildPort != null)
                                        {
                                            //元々の配線を削除
                                            csLineList[i].DelPort(1);
                                            // The ends are removed from index 1 first, then 0, so
                                            // the first removal does not shift the second, and
                                            // they are then re-added in-then-out. For a Label
                                            // group port, the in end is kept and the out end
                                            // becomes the port returned by the first child that
                                            // yields one for the line's out-end ID.
                                            csLineList[i].DelPort(0);
                                            //Connectorの前方ポートを入れる。
                                            csLineList[i].AddPort(csTemp);
                                            //Connectorの後方ポートを、子部品のポートに当たらせる。
                                            csLineList[i].AddPort(csChildPort);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //Group部品の子部品数分ループ
                                    for (int l = 0; l < csDisbandElm.GetElmCount(); l++)
                                    {
                                        //Group部品配列から中継部品の子ポートを取得
                                        csChildPort = csDisbandElm.GetElement(l).GetPort(csRelayInPortID);

                                        //Connectorの前方ポートの相手側が子部品のポートと一致したとき
                                        if (csChildPort != null)
                                        {
                                            //元々の配線を削除
                                            csLineList[i].DelPort(1);
                                            // For other kinds, the port returned by the first
                                            // child that yields one for the line's in-end ID
                                            // replaces the in end, and the out end is kept.
                                            csLineList[i].DelPort(0);
                                            //子部品のポートを前方ポートとして入れる。
                                            csLineList[i].AddPort(csChildPort);
                                            //Connectorの後方ポートを入れる。
                                            csLineList[i].AddPort(csOutElm);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The port has outer links but not both inner IDs set, so the line
                                // has nothing inside to reach and is dropped.
                                csLineList.RemoveAt(i);
                            }
                            break;
                        }
                    }
                }
            }

            //Group内包部品データの親の子グループ情報を、Group親情報に置き換えリストに挿入
            for (j = 0; j < csDisbandElm.GetLineElmCount(); j++)
            {
                // Lines inside the group move up one level. Any line with an end on a port whose
                // owner is the disbanded group is skipped, since the group is no longer in the
                // element list.
                csOutElm = csDisbandElm.GetLineElement((int)j);
                csOutElm.GetPortID(ref csRelayInPortID, ref csRelayOutPortID);
                if (csOutElm.GetPort(csRelayInPortID).GetParentElm().GetID().Equals(csDisbandElm.GetID()))
                {
                    continue;
                }
                if (csOutElm.GetPort(csRelayOutPortID).GetParentElm().GetID().Equals(csDisbandElm.GetID()))
                {
                    continue;
                }
                // The new parent is null when the group was at top level, and the line then joins
                // the caller's top-level list.
                csOutElm.SetParentElm(csDisbandElm.GetParentElm());
                csLineList.Add(csOutElm);
            }
            //Group内包部品データの親の子グループ情報を、Group親情報に置き換えリストに挿入
            for (j = 0; j < csDisbandElm.GetElmCount(); j++)
            {
                // Every child moves up, gets the group's parent as its own, and is queued after
                // the parent's remaining elements.
                csOutElm = csDisbandElm.GetElement((int)j);
                csOutElm.SetParentElm(csDisbandElm.GetParentElm());
                csDisbandChildList.Add(csOutElm);
            }

            //初期化
            csElmList.Clear();
            //parentの親グループがなければ、diagramにリストを渡す
            for (i = 0; i < csDisbandChildList.Count; i++)
            {
                // csElmList is cleared and refilled in place rather than replaced, so the list
                // object held by the caller or the parent receives the result. Example: a parent
                // list [A, G, B] where group G holds X and Y becomes [A, B, X, Y].
                csElmList.Add(csDisbandChildList[i]);
            }
        }

        /// <summary>
        /// 親のGroupElementを参照して内包するGroupElementの座標を決定する。
        /// </summary>
        private void ReSetElementPositionInGroup(McGraphicsGroupElement csGroupElement)
        {
            // lParentSymNoX and lParentSymNoY receive the top-left member position from
            // GroupMemberPosiCheck; the other pairs hold the group's position and size and each
            // child's current position.
            long lParentSymNoX = 0;
            long lParentSymNoY = 0;
            long lDestSymNoX = 0;
            long lDestSymNoY = 0;
            long lTopLeftX = 0;
            long lTopLeftY = 0;
            long lOutX = 0;
            long lOutY = 0;
            long lParentGroupElmSizeX = 0;
            long lParentGroupElmSizeY = 0;
            long lParentGroupElmX = 0;
            long lParentGroupElmY = 0;
            // An empty group has nothing to move, and GroupMemberPosiCheck is not called for it.
            if (0 == csGroupElement.GetElmCount())
            {
                return;
            }
            //グループ化されている子ポートの中から、左上にあるポートを検索し座標を取得
            McViewTransFormer.GroupMemberPosiCheck(csGroupElement, ref lParentSymNoX, ref lParentSymNoY, ref lDestSymNoX, ref lDestSymNoY);
            //Group部品のX,Y座標を取得し、Group部品となる論理座標の一番左上の座標を算出
            csGroupElement.GetPosition(ref lParentGroupElmX, ref lParentGroupElmY);
            // At 0 or 180 degrees the size is read as X then Y. For any other rotation the two out
            // arguments are swapped, so the X and Y extents are exchanged.
            if (McDefine.HYM_DRAW_ANGLE_0 == csGroupElement.GetRotate() || McDefine.HYM_DRAW_ANGLE_180 == csGroupElement.GetRotate())
            {
                csGroupElement.GetElementSize(ref lParentGroupElmSizeX, ref lParentGroupElmSizeY);
            }
            else
            {
                csGroupElement.GetElementSize(ref lParentGroupElmSizeY, ref lParentGroupElmSizeX);
            }
            // The group position is treated as its center, so half the size is subtracted, and
            // integer division truncates (a width of 201 gives 100). Example: a group at (500,
            // 300) with size (200, 100) and rotation 0 gets a top-left of (400, 250); with a
            // member top-left of (60, 40), a child at (100, 80) moves to (440, 290).
            lTopLeftX = lParentGroupElmX - (lParentGroupElmSizeX / 2);
            lTopLeftY = lParentGroupElmY - (lParentGroupElmSizeY / 2);
            //子部品のGroupが始まる左上の座標から相対位置を算出し、座標を設定
            for (int j = 0; j < csGroupElement.GetElmCount(); j++)
            {
                //子部品を参照し
                csGroupElement.GetElement(j).GetPosition(ref lOutX, ref lOutY);
                //子部品の最左上を算出
                csGroupElement.GetElement(j).SetPosition(lTopLeftX + lOutX - lParentSymNoX, lTopLeftY + lOutY - lParentSymNoY);
                //子部品の両端ポートを算出
                for (int k = 0; k < csGroupElement.GetElement(j).GetPortCount(); k++)
                {
                    // Each port of a child gets the same shift as the child itself: top-left plus
                    // old position minus member top-left.
                    csGroupElement.GetElement(j).GetPort(k).GetPosition(ref lOutX, ref lOutY);
                    csGroupElement.GetElement(j).GetPort(k).SetPosition(lTopLeftX + lOutX - lParentSymNoX, lTopLeftY + lOutY - lParentSymNoY);
                }
            }
        }

        /// <summary>
        /// キャンバスサブ部品のグループ化
        /// </summary>
        /// <param name="csOrgGroupElm">グループ化するキャンバスサブ部品集合体</param>
        /// <param name="csTopElmList">親の子リスト</param>
        /// <param name="csTopLineList">親の子リスト</param>
        /// <param name="csParent">親のGroup部品</param>
        public void GroupObject(McGraphicsGroupElement csOrgGroupElm, List<McGraphicsElement> csDelOuterLineList, List<McGraphicsElement> csTopElmList, List<McGraphicsElement> csTopLineList, McGraphicsGroupElement csParent)
        {
            McGraphicsGroupElement csNewGroupElm = null; //グループ化で作成されるキャンバスサブ部品
            McGraphicsElement csTempElm;//外部向けキャンバスサブ部品　※予備
            HySIdentifier csInPortElmID = null;//キャンバスサブ部品が持つポート
            HySIdentifier csOutPortElmID = null;//キャンバスサブ部品が持つポートが接続している部品ポート
            // Collects the model objects of the chosen elements, taken through GetViewerElm, for
            // MakeGroup.
            HySDataLinkedList csInnerList = new HySDataLinkedList();
            int i;  //キャンバスサブ部品数を数える
            int j;  //キャンバスサブ部品数を数える
            long lposiX = 0;    //取得したキャンバスサブ部品の座標X
            long lposiY = 0;    //取得したキャンバスサブ部品の座標Y
            long lsizeX = 0;    //取得したキャンバスサブ部品大きさX
            long lsizeY = 0;    //取得したキャンバスサブ部品大きさY
            // Holds the graphic elements taken out of the working level, used below to find lines
            // that lie wholly inside the new group.
            List<McGraphicsElement> csInnerElmList = new List<McGraphicsElement>();
            List<McGraphicsElement> csElmList = null;
            List<McGraphicsElement> csLineList = null;
            //Groupの親がいなければcsDiagramを、いればGroup化
            if (null == csParent)
            {
                csElmList = csTopElmList;
                csLineList = csTopLineList;
            }
            else
            {
                csElmList = csParent.GetGroupElementList();
                csLineList = csParent.GetGroupLineElementList();
            }

            //グループ化の元となるキャンバスサブ部品（群）のキャンバスサブ部品数分ループ
            for (i = 0; i < csOrgGroupElm.GetElmCount(); i++)
            {
                //グループ化の元となるキャンバスサブ部品（群）と親の子リストを後方から比較し、同じキャンバスサブ部品なら内包リストに追加
                for (j = csElmList.Count - 1; j >= 0; j--)
                {
                    // Each element of csOrgGroupElm is matched by ID, and one not present at this
                    // level is skipped. A match is moved out of csElmList, so it is not left
                    // standing beside the new group.
                    if (csElmList[j].GetID().Equals(csOrgGroupElm.GetElement(i).GetID()))
                    {
                        //グループ化するMcStructatinCmp部品
                        csTempElm = csElmList[j];
                        //グループ化するキャンバスサブ部品集合体に内包されるキャンバスサブ部品ID一時保存
                        csInnerElmList.Add(csTempElm);
                        //新しいMcStructationにキャンバスサブ部品のMcStructationと接続を追加
                        csInnerList.AddLast((HySDataRoot)csTempElm.GetViewerElm());
                        //parentsの親グループリストから内包されるキャンバスサブ部品を削除
                        csElmList.RemoveAt(j);
                        break;
                    }
                }
            }
            //グループ化参考部品の配線リスト数分ループ
            bool InItemFlag = false;
            bool OutItemFlag = false;
            // The scan runs backwards so that RemoveAt(j) does not skip the next line.
            for (j = csLineList.Count - 1; j >= 0; j--)
            {
                //リセット
                InItemFlag = false;
                OutItemFlag = false;

                //配線リストから各配線のポートIDを取得
                csLineList[j].GetPortID(ref csInPortElmID, ref csOutPortElmID);

                //各ポートIDからポート情報取得
                csInPortElmID = csLineList[j].GetPort(csInPortElmID).GetParentElm().GetID();
                // The two end IDs are replaced by the IDs of the elements owning each end, so a
                // line is judged by which elements it joins.
                csOutPortElmID = csLineList[j].GetPort(csOutPortElmID).GetParentElm().GetID();
                // The flags stay set across i, so the two ends may belong to different chosen
                // elements. Once both are set, the line lies wholly inside the new group and is
                // removed from this level; lines with only one end inside stay.
                for (i = 0; i < csInnerElmList.Count; i++)
                {
                    //繋がっているポートが、グループ化する選択された部品と同じなら、
                    if (csInnerElmList[i].Equal(csInPortElmID))
                    {
                        InItemFlag = true;
                    }
                    if (csInnerElmList[i].Equal(csOutPortElmID))
                    {
                        OutItemFlag = true;
                    }
                    if (InItemFlag)
                    {
                        if (OutItemFlag)
                        {
                            //グループ化される部品が内包する部品の配線なので、削除
                            csLineList.RemoveAt(j);
                            break;
                        }
                    }
                }
            }

            //フレームワークを使用し、要素の集合体をグループ化
            McStructGroupElement csNewGroup = null;
            // MakeGroup is called on the model of this level: m_csMcStructInfo at top level,
            // otherwise csParent's model. It receives the collected model objects and the symbol
            // kind of csOrgGroupElm.
            if (null == csParent)
            {
                csNewGroup = ((McStructGroupElement)m_csMcStructInfo).MakeGroup(new HySID(""), csInnerList, csOrgGroupElm.GetSymbolDrawKind(), new HySObjectKind());
            }
            else
            {
                csNewGroup = ((McStructGroupElement)csParent.GetViewerElm()).MakeGroup(new HySID(""), csInnerList, csOrgGroupElm.GetSymbolDrawKind(), new HySObjectKind());
            }

            //csNewStructationから部品を作成
            List<McGraphicsElement> csPartsList = new List<McGraphicsElement>();
            // DecodeGraphic turns the model group into a graphic group, which is then linked back
            // to that model and to csParent, null at top level.
            csNewGroupElm = (McGraphicsGroupElement)DecodeGraphic(csNewGroup, ref csPartsList);
            csNewGroupElm.SetViewerElm(csNewGroup);
            csNewGroupElm.SetParentElm(csParent);
            //作成した部品にグループ化した部品の大きさを参照して張り付ける
            csOrgGroupElm.GetElementSize(ref lsizeX, ref lsizeY);
            // Size and then position are copied from csOrgGroupElm, so the new group keeps its
            // extent and place.
            csNewGroupElm.SetElementSize(lsizeX, lsizeY);
            //作成した部品にグループ化した部品の座標を参照して張り付ける
            csOrgGroupElm.GetPosition(ref lposiX, ref lposiY);
            // After this, ReconstructionGroupData receives the remaining elements and lines of the
            // level, and the new group is added to csElmList before SetAllDecodePortPosition is
            // given that list. Only then are member and port positions refreshed.
            csNewGroupElm.SetPosition(lposiX, lposiY);
            //作成したキャンバスサブ部品にグループ化したキャンバスサブ部品を張り付ける
            ReconstructionGroupData(csOrgGroupElm, csNewGroupElm, csDelOuterLineList, csElmList, csLineList);
            //csElmに作成したキャンバスサブ部品を追加
            csElmList.Add(csNewGroupElm);
            //作成したキャンバスサブ部品に接続されている部品のポート情報を引き当てる
            SetAllDecodePortPosition(csElmList, csLineList);
            //グループ化した子グループの位置情報を変更
            ReSetGroupMemberPosition(csNewGroupElm);
            //作成したキャンバスサブ部品のポートの位置情報を引き当てる
            ReSetPortPosition(csNewGroupElm);
        }
        #endregion
        #endregion
    }
}
