/*
 * Groups the selected elements into a new group element, dissolves a group back into its members
 * while rewiring the lines that touch it, and draws the current level's elements, lines, ports,
 * ids, names and selection highlights. All of it works on state shared by the manager. m_csElmList
 * and m_csLineList hold the elements and lines of the level being shown. m_csPossessionElm, when
 * set, is the group element that owns that level. m_csSelectionList and the m_iElementCounter
 * tallies record what is selected. GroupObject and DisbandObject change the graphics lists and the
 * struct model (m_csMcStructInfo or the owning group's viewer element) together, then call the
 * port-position routines so the draw methods see matching coordinates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McGraphicsManager : McGraphicsRoot
    {

        /// <summary>
        /// Builds a group from the current selection and returns it. It returns null when eDrawKind
        /// is not a group kind, or when the selection holds only lines, tracks and ports. Selected
        /// elements leave m_csElmList, lines joining two members leave m_csLineList, and the new
        /// group is appended to m_csElmList. The struct model gets its group first, so that
        /// DecodeGraphic can build the graphics group and its ports from it. The selection itself
        /// is left as it was.
        /// </summary>
        public McGraphicsElement GroupObject(SymbolDrawKind eDrawKind)
        {
            McGraphicsGroupElement csRtnGroupElm = null;

            // Only the two group kinds are accepted; any other kind returns null before any list
            // or model is touched.
            if (eDrawKind != SymbolDrawKind.SYMBOL_KIND_GROUPELEMENT &&
                    eDrawKind != SymbolDrawKind.SYMBOL_KIND_TRANSGROUPELEMENT)
            {
                return csRtnGroupElm;
            }

            McGraphicsElement csGroupElm;
            HySIdentifier csPortParentId = null;
            HySIdentifier csTargetParentId = null;
            HySDataLinkedList csElmViewList = new HySDataLinkedList();

            int i, j;
            long iLeft = 0;
            long iTop = 0;
            long iWidth = 0;
            long iHeight = 0;
            bool bOtherGroup = false;

            // At least one selected item must be something other than a line, track or port. For
            // example, a selection of two lines and a port gives null, while one element plus a
            // line goes on.
            for (i = 0; i < m_csSelectionList.Count; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_LINE &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_POINTTRACK &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_AREATRACK &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                {
                    bOtherGroup = true;
                    break;
                }
            }
            if (!bOtherGroup)
            {
                return csRtnGroupElm;
            }

            //æy^fÛÅPortawÌè¦ªªPortðzªToni
            List<McGraphicsElement> csMemberElementList = new List<McGraphicsElement>();

            // Walks m_csElmList from the end because matches are removed in place; walking forward
            // would skip the entry that slides into a removed slot. As a result, members land in
            // csMemberElementList and csElmViewList in reverse list order. Selected lines and
            // ports never match here, since they are not entries of m_csElmList.
            for (i = m_csElmList.Count - 1; i >= 0; i--)
            {
                csGroupElm = null;

                for (j = 0; j < m_csSelectionList.Count; j++)
                {
                    if (m_csElmList[i].GetID().Equals(m_csSelectionList[j].GetID()))
                    {
                        csGroupElm = m_csElmList[i];
                        csMemberElementList.Add(csGroupElm);
                        // The viewer element is collected alongside the graphics element, so the
                        // struct model is grouped from the same members.
                        csElmViewList.AddLast(csGroupElm.GetViewerElm());
                        // ö¦ª£»±êÌÚù 250711
                        m_csElmList.RemoveAt(i);
                        break;
                    }
                }

            }

            bool bIsHave = false;
            bool bIsHave2 = false;
            //üÉÖßºÄæós§âÉ»êÆÉzªévæy^fðÁµÜ·
            for (i = m_csLineList.Count - 1; i >= 0; i--)
            {
                // The two flags are reset for each line but not for each member, so the two ends
                // may be found on different members. A line is dropped once both of its ends
                // belong to members, because it then lies wholly inside the new group.
                bIsHave = false;
                bIsHave2 = false;
                // GetPortID yields the ids of the line's two end ports; each id is then replaced
                // by the id of that port's parent element, which is what the members are compared
                // against.
                m_csLineList[i].GetPortID(ref csTargetParentId, ref csPortParentId);
                csTargetParentId = m_csLineList[i].GetPort(csTargetParentId).GetParentElm().GetID();
                csPortParentId = m_csLineList[i].GetPort(csPortParentId).GetParentElm().GetID();

                for (j = 0; j < csMemberElementList.Count; j++)
                {

                    if (csMemberElementList[j].Equal(csTargetParentId))
                    {
                        bIsHave = true;
                    }
                    if (csMemberElementList[j].Equal(csPortParentId))
                    {
                        bIsHave2 = true;
                    }

                    // Removing at i and then breaking is harmless because the outer loop runs
                    // backward, so the lines still to be checked keep their indices.
                    if (bIsHave)
                    {
                        if (bIsHave2)
                        {
                            // ö¦ª£»±êÌÚù 250711
                            m_csLineList.RemoveAt(i);
                            break;
                        }
                    }

                }
            }

            // æy^fz»ðÍé³¹é
            McStructGroupElement csViewGroup = null;
            // At top level the group is made in m_csMcStructInfo; inside an owning group it is
            // made in that group's viewer element, so the model's nesting follows
            // m_csPossessionElm.
            if (m_csPossessionElm == null)
            {
                csViewGroup = m_csMcStructInfo.MakeGroup(new HySID(""), csElmViewList, eDrawKind, new HySObjectKind());
            }
            else
            {
                // v]»éÔðwè
                csViewGroup = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).MakeGroup(new HySID(""), csElmViewList, eDrawKind, new HySObjectKind());
            }

            List<McGraphicsElement> csReGroupResult = new List<McGraphicsElement>();
            // DecodeGraphic turns the struct group into the graphics group; csReGroupResult is
            // filled by that call and not read afterwards here. The viewer link and the parent are
            // set next, so that DisbandObject and the draw methods can reach the model and the
            // owning level.
            csRtnGroupElm = (McGraphicsGroupElement)DecodeGraphic(csViewGroup, ref csReGroupResult);
            // G[gÌÝè
            csRtnGroupElm.SetViewerElm(csViewGroup);
            
            // ö¦ª£»±êÌÚù 250711 è¦ªÝè
            csRtnGroupElm.SetParentElm(m_csPossessionElm);

            // GroupPositionCalc yields iLeft and iTop from the members. SetPosition then gets
            // those plus half the group's size. For example, iLeft 100, iTop 40 and a size of 60
            // by 30 give SetPosition(130, 55); an odd size loses half a unit to long division.
            McViewTransFormer.GroupPositionCalc(csMemberElementList, ref iLeft, ref iTop);
            csRtnGroupElm.GetElementSize(ref iWidth, ref iHeight);
            csRtnGroupElm.SetPosition(iLeft + (iWidth / 2), iTop + (iHeight / 2));

            // The group is appended only after it has been positioned, so DrawObjectElement draws
            // it after the remaining elements.
            m_csElmList.Add(csRtnGroupElm);

            HySIdentifier csPortID1 = null;
            HySIdentifier csPortID2 = null;
            HySIdentifier csPortID3 = null;
            HySIdentifier csPortID4 = null;
            McGraphicsElement target = null;
            McGraphicsElement source = null;

            // Reattaches outer lines to the group's ports. Each group port whose two port ids both
            // print non-empty is matched against lines carrying exactly the same id pair, in the
            // same order.
            for (i = 0; i < csRtnGroupElm.GetPortCount(); i++)
            {
                csRtnGroupElm.GetPort(i).GetPortID(ref csPortID1, ref csPortID2);

                if (csPortID1.ToString() != "" && csPortID2.ToString() != "")
                {
                    for (j = 0; j < m_csLineList.Count; j++)
                    {
                        m_csLineList[j].GetPortID(ref csPortID3, ref csPortID4);

                        if (csPortID1.Equals(csPortID3) && csPortID2.Equals(csPortID4))
                        {
                            // If the group port's own id equals the line's first id, the line's
                            // first end becomes the group port and the second end is kept.
                            // Otherwise the first end is kept and the second becomes the group
                            // port.
                            if (csRtnGroupElm.GetPort(i).GetID().Equals(csPortID3))
                            {
                                source = m_csLineList[j].GetPort(csPortID4);
                                // Ports are removed by index, 1 before 0, so the first removal
                                // does not shift the second. AddPort then appends, so the order of
                                // the two adds decides which end is first. The kept end is fetched
                                // by id before the removals.
                                m_csLineList[j].DelPort(1);
                                m_csLineList[j].DelPort(0);
                                m_csLineList[j].AddPort(csRtnGroupElm.GetPort(i));
                                m_csLineList[j].AddPort(source);
                            }
                            else
                            {
                                target = m_csLineList[j].GetPort(csPortID3);
                                m_csLineList[j].DelPort(1);
                                m_csLineList[j].DelPort(0);
                                m_csLineList[j].AddPort(target);
                                m_csLineList[j].AddPort(csRtnGroupElm.GetPort(i));
                            }
                        }
                    }
                }
            }

            // ö¦ª£»±êÌÚù 250711
            if (m_csPossessionElm == null)
            {
                // Port positions are recomputed over the lists of the level being shown: the
                // manager's own lists at top level, otherwise the owning group's element and line
                // lists.
                SetAllDecodePortPosition(m_csElmList, m_csLineList);
            }
            else
            {
                SetAllDecodePortPosition(((McGraphicsGroupElement)m_csPossessionElm).GetGroupElementList(),
                                         ((McGraphicsGroupElement)m_csPossessionElm).GetGroupLineElementList());
            }

            //G[gÌÊuða³¹é
            ReSetGroupMemberPosition(csRtnGroupElm);

            //ç¾Ìè¦ªªÌ±êðÄvZ
            ReSetPortPosition(csRtnGroupElm);

            // m_csSelectionList still holds the former members and any selected lines when the
            // group is returned.
            return csRtnGroupElm;
        }
        /// <summary>
        /// Dissolves the group with id csID on the current level and returns 0. It returns -1 when
        /// csID is null or when no group element in m_csElmList has that id. csMoveElmIDList and
        /// the two point lists are passed on to ReSetElementPosition, and outer lines that are
        /// removed are appended to csDelOuterLineList. On return the members are back in
        /// m_csElmList, selected, and reparented to m_csPossessionElm.
        /// </summary>
        public long DisbandObject(HySIdentifier csID,
                                    ref List<HySIdentifier> csMoveElmIDList,
                                    ref List<Point> csBeforePointList,
                                    ref List<Point> csAfterPointList,
                                    ref List<McGraphicsElement> csDelOuterLineList)
        {
            McGraphicsGroupElement csGroupElm = null;
            McGraphicsElement csPort1Elm;
            McGraphicsElement csPort2Elm;
            McGraphicsElement csTargetElm;
            McGraphicsElement csFoundElm;
            McGraphicsElement csLineElm;
            int i;
            long j;
            HySIdentifier csPortParentId1 = null;
            HySIdentifier csPortParentId2 = null;
            HySIdentifier csTransParentId1 = null;
            HySIdentifier csTransParentId2 = null;
            HySIdentifier csTargetId = null;
            HySIdentifier csPortId = null;

            if (csID == null)
            {
                return -1;
            }

            List<McGraphicsElement> csRemainElm = new List<McGraphicsElement>();
            // One pass finds the group and collects every other element in csRemainElm, which
            // later refills m_csElmList. An element that has the id but a non-group kind is
            // neither kept nor chosen; -1 is then returned with m_csElmList unchanged.
            for (i = 0; i < m_csElmList.Count; i++)
            {
                if (m_csElmList[i].GetID().Equals(csID))
                {
                    if (m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_GROUPELEMENT ||
                        m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_TRANSGROUPELEMENT)
                    {
                        csGroupElm = (McGraphicsGroupElement)m_csElmList[i];
                    }
                }
                else
                {
                    csRemainElm.Add(m_csElmList[i]);
                }
            }

            if (csGroupElm == null)
            {
                return -1;
            }

            // }ºÌWJiêÌ³ÌGercGnþÖíiæy^fGerÉÍ{Ý¹éj
            ReSetElementPosition(csGroupElm, ref csMoveElmIDList, ref csBeforePointList, ref csAfterPointList);

            // First pass over the group's ports, run before the model is disbanded. Every group
            // port is cast to McGraphicsTransElement to read its trans ids. The two cases below
            // cannot both hold: the first needs both port ids non-empty, and the second needs one
            // of them empty.
            for (j = 0; j < csGroupElm.GetPortCount(); j++)
            {
                csPort1Elm = csGroupElm.GetPort(j);
                csPort1Elm.GetPortID(ref csPortParentId1, ref csPortParentId2);
                ((McGraphicsTransElement)csPort1Elm).GetTransID(ref csTransParentId1, ref csTransParentId2);

                if (csPortParentId1.ToString() != "" && csPortParentId2.ToString() != "")
                {
                    // A port linked outside but with an empty trans id is handled here. The first
                    // line in m_csLineList touching the port is removed and reported in
                    // csDelOuterLineList. The line's far end is deleted from its parent unless
                    // that end is itself a port or outer port, and the parent's ports are then
                    // re-laid.
                    if (csTransParentId1.ToString() == "" || csTransParentId2.ToString() == "")
                    {
                        //æy^fOÉÄÔ¦ü
                        for (i = 0; i < m_csLineList.Count; i++)
                        {
                            m_csLineList[i].GetPortID(ref csTargetId, ref csPortId);
                            if (csPort1Elm.GetID().Equals(csTargetId) || csPort1Elm.GetID().Equals(csPortId))
                            {
                                csTargetElm = m_csLineList[i].GetPort(csTargetId);
                                csPort2Elm = m_csLineList[i].GetPort(csPortId);
                                if (csPort1Elm.GetID().Equals(csTargetId) &&
                                    csPort2Elm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                                    csPort2Elm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                                {
                                    csPort2Elm.GetParentElm().DelPort(csPort2Elm.GetID());
                                    ReSetPortPosition(csPort2Elm.GetParentElm());
                                }
                                if (csPort1Elm.GetID().Equals(csPortId) &&
                                    csTargetElm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                                    csTargetElm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                                {
                                    csTargetElm.GetParentElm().DelPort(csTargetElm.GetID());
                                    ReSetPortPosition(csTargetElm.GetParentElm());
                                }
                                // RemoveAt followed by break keeps the forward index valid, and at
                                // most one line is handled per port.
                                csDelOuterLineList.Add(m_csLineList[i]);
                                m_csLineList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                if (csPortParentId1.ToString() == "" || csPortParentId2.ToString() == "")
                {
                    // Here the trans ids are set but one port id is empty. The first line inside
                    // the group touching this port gets the same far-end deletion, but the line
                    // stays in the group's line list.
                    if (csTransParentId1.ToString() != "" && csTransParentId2.ToString() != "")
                    {
                        for (i = 0; i < csGroupElm.GetLineElmCount(); i++)
                        {
                            csGroupElm.GetLineElement(i).GetPortID(ref csTargetId, ref csPortId);
                            if (csPort1Elm.GetID().Equals(csTargetId) || csPort1Elm.GetID().Equals(csPortId))
                            {
                                csTargetElm = csGroupElm.GetLineElement(i).GetPort(csTargetId);
                                csPort2Elm = csGroupElm.GetLineElement(i).GetPort(csPortId);
                                if (csPort1Elm.GetID().Equals(csTargetId) &&
                                    csPort2Elm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                                    csPort2Elm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                                {
                                    csPort2Elm.GetParentElm().DelPort(csPort2Elm.GetID());
                                    ReSetPortPosition(csPort2Elm.GetParentElm());
                                }
                                if (csPort1Elm.GetID().Equals(csPortId) &&
                                    csTargetElm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                                    csTargetElm.GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                                {
                                    csTargetElm.GetParentElm().DelPort(csTargetElm.GetID());
                                    ReSetPortPosition(csTargetElm.GetParentElm());
                                }
                                break;
                            }
                        }
                    }
                }
            }

            // The model is disbanded at the level where the group was made: in m_csMcStructInfo at
            // top level, otherwise in the owning group's viewer element.
            if (m_csPossessionElm == null)
            {
                m_csMcStructInfo.Disband(csGroupElm.GetID());
            }
            else
            {
                ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).Disband(csGroupElm.GetID());
            }

            // Second pass, for each group port whose port ids are both non-empty. The line found
            // first from the end of m_csLineList that touches the port is rewired from the group
            // port to the member port named by its trans ids. Lines removed in the first pass are
            // no longer there to be found.
            for (j = 0; j < csGroupElm.GetPortCount(); j++)
            {
                csPort1Elm = csGroupElm.GetPort(j);
                csPort1Elm.GetPortID(ref csPortParentId1, ref csPortParentId2);

                if (csPortParentId1.ToString() != "" && csPortParentId2.ToString() != "")
                {
                    for (i = m_csLineList.Count - 1; i >= 0; i--)
                    {

                        // Within this loop, csPort2Elm holds the line's end 0 and csLineElm holds
                        // its end 1.
                        csPort2Elm = m_csLineList[i].GetPort(0);
                        csLineElm = m_csLineList[i].GetPort(1);

                        if (csPort1Elm.GetID().Equals(csPort2Elm.GetID()) || csPort1Elm.GetID().Equals(csLineElm.GetID()))
                        {
                            ((McGraphicsTransElement)csPort1Elm).GetTransID(ref csPortParentId1, ref csPortParentId2);
                            // The GetTransID call just above reused csPortParentId1 and
                            // csPortParentId2, so from here on they hold trans ids; the next port
                            // reloads them with GetPortID. When a trans id is empty, the line is
                            // left as it is.
                            if (csPortParentId1.ToString() == "" || csPortParentId2.ToString() == "")
                            {
                                break;
                            }
                            m_csLineList[i].GetPortID(ref csTransParentId1, ref csTransParentId2);
                            // For SYMBOL_KIND_PORT, the member port is looked up by the second
                            // trans id and replaces end 1, keeping end 0. Any other kind uses the
                            // first trans id and replaces end 0, keeping end 1. If no member has
                            // that port the line is unchanged, and the search over lines stops
                            // after this line either way.
                            if (csPort1Elm.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT)
                            {
                                for (int k = 0; k < csGroupElm.GetElmCount(); k++)
                                {
                                    csFoundElm = csGroupElm.GetElement(k).GetPort(csPortParentId2);
                                    if (csFoundElm != null)
                                    {
                                        // Same order as in GroupObject: drop index 1, then index
                                        // 0, then append the new first end and second end.
                                        m_csLineList[i].DelPort(1);
                                        m_csLineList[i].DelPort(0);
                                        m_csLineList[i].AddPort(csPort2Elm);
                                        m_csLineList[i].AddPort(csFoundElm);
                                        break;
                                    }
                                }
                                break;
                            }
                            for (int k = 0; k < csGroupElm.GetElmCount(); k++)
                            {
                                csFoundElm = csGroupElm.GetElement(k).GetPort(csPortParentId1);
                                if (csFoundElm != null)
                                {
                                    m_csLineList[i].DelPort(1);
                                    m_csLineList[i].DelPort(0);
                                    m_csLineList[i].AddPort(csFoundElm);
                                    m_csLineList[i].AddPort(csLineElm);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            // A line inside the group returns to the current level only when neither of its ends
            // has the group as parent. Lines ending on one of the group's own ports are not
            // carried over.
            for (j = 0; j < csGroupElm.GetLineElmCount(); j++)
            {
                csLineElm = csGroupElm.GetLineElement(j);
                csLineElm.GetPortID(ref csPortParentId1, ref csPortParentId2);
                if (!csLineElm.GetPort(csPortParentId1).GetParentElm().GetID().Equals(csGroupElm.GetID()) &&
                    !csLineElm.GetPort(csPortParentId2).GetParentElm().GetID().Equals(csGroupElm.GetID()))
                {
                    csLineElm.SetParentElm(m_csPossessionElm);
                    m_csLineList.Add(csLineElm);
                }
            }

            // The selection is cleared and refilled with the freed members through the element
            // overload of AddSelectionList, which bumps m_iElementCounter for each member.
            ClearSelectionList();

            for (j = 0; j < csGroupElm.GetElmCount(); j++)
            {
                csLineElm = csGroupElm.GetElement(j);
                csLineElm.SetParentElm(m_csPossessionElm);

                csRemainElm.Add(csLineElm);
                AddSelectionList(csLineElm);
            }

            // m_csElmList is cleared and refilled rather than replaced, so a reference obtained
            // from GetElementList sees the new contents. Those are the kept elements in their old
            // order, followed by the members in group order; the group element itself is gone.
            m_csElmList.Clear();
            for (i = 0; i < csRemainElm.Count; i++)
            {
                m_csElmList.Add(csRemainElm[i]);
            }

            return 0;
        }

        /// <summary>
        /// Draws every element of the current level in list order. The display scale, the custom
        /// info, the image offset and the iX, iY, iWidth, iHeight rectangle are passed through
        /// unchanged, as in the other draw methods.
        /// </summary>
        public void DrawObjectElement(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i = 0;

            for (i = 0; i < m_csElmList.Count; i++)
            {
                m_csElmList[i].DrawObject(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
            }
        }


        /// <summary>
        /// Draws every line of the current level with the same parameters as the elements.
        /// </summary>
        public void DrawObjectLine(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i = 0;

            for (i = 0; i < m_csLineList.Count; i++)
            {
                m_csLineList[i].DrawObject(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
            }
        }


        /// <summary>
        /// Draws the ports of every element, then the owning group's own ports.
        /// </summary>
        public void DrawObjectPort(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i, j;

            for (i = 0; i < m_csElmList.Count; i++)
            {
                for (j = 0; j < m_csElmList[i].GetPortCount(); j++)
                {
                    // Port and outer-port kinds use the McGraphicsTransElement overload with
                    // false; any other kind of port uses the plain DrawObject.
                    if (m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT ||
                        m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                    {
                        ((McGraphicsTransElement)m_csElmList[i].GetPort(j)).DrawObject(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, false);
                    }
                    else
                    {
                        m_csElmList[i].GetPort(j).DrawObject(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                    }
                }
            }

            // Every port of the owning group is cast to McGraphicsTransElement and drawn with
            // true, unlike the ports of the elements inside it.
            if (m_csPossessionElm != null)
            {
                for (j = 0; j < m_csPossessionElm.GetPortCount(); j++)
                {
                    ((McGraphicsTransElement)(m_csPossessionElm.GetPort(j))).DrawObject(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, true);
                }
            }
        }


        /// <summary>
        /// Highlights everything selected except lines, tracks and ports, which DrawSelectLine and
        /// DrawSelectPort handle.
        /// </summary>
        public void DrawSelectElement(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i = 0;

            for (i = 0; i < m_csSelectionList.Count; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_LINE &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_POINTTRACK &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_AREATRACK &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_PORT &&
                    m_csSelectionList[i].GetSymbolDrawKind() != SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                {
                    m_csSelectionList[i].SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                }
            }
        }

        /// <summary>
        /// Highlights only selected items of the line kind.
        /// </summary>
        public void DrawSelectLine(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i = 0;

            for (i = 0; i < m_csSelectionList.Count; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_LINE)
                {
                    m_csSelectionList[i].SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                }
            }
        }

        /// <summary>
        /// Highlights selected ports and tracks. A port or outer port gets true only when an owning
        /// group is set and the port's parent has that group's id, which matches how DrawObjectPort
        /// draws the owning group's ports. Tracks use the plain SelectDraw.
        /// </summary>
        public void DrawSelectPort(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i = 0;

            for (i = 0; i < m_csSelectionList.Count; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT ||
                    m_csSelectionList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                {
                    if (m_csPossessionElm != null)
                    {
                        if (m_csPossessionElm.GetID().Equals(m_csSelectionList[i].GetParentElm().GetID()))
                        {
                            ((McGraphicsTransElement)(m_csSelectionList[i])).SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, true);
                        }
                        else
                        {
                            ((McGraphicsTransElement)(m_csSelectionList[i])).SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, false);
                        }
                    }
                    else
                    {
                        ((McGraphicsTransElement)(m_csSelectionList[i])).SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, false);
                    }
                }
                if (m_csSelectionList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_POINTTRACK ||
                    m_csSelectionList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_AREATRACK)
                {
                    m_csSelectionList[i].SelectDraw(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                }
            }
        }


        /// <summary>
        /// Draws ids in layers: elements, then lines, then element ports of the two port kinds with
        /// false, then the owning group's ports with true. m_bIDMode is passed to every call.
        /// </summary>
        public void DrawObjectID(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i, j;

            for (i = 0; i < m_csElmList.Count; i++)
            {
                m_csElmList[i].DrawObjectID(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, m_bIDMode);
            }

            for (i = 0; i < m_csLineList.Count; i++)
            {
                m_csLineList[i].DrawObjectID(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, m_bIDMode);
            }

            for (i = 0; i < m_csElmList.Count; i++)
            {
                for (j = 0; j < m_csElmList[i].GetPortCount(); j++)
                {
                    if (m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT ||
                        m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                    {
                        ((McGraphicsTransElement)m_csElmList[i].GetPort(j)).DrawObjectID(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, m_bIDMode, false);
                    }
                }
            }

            if (m_csPossessionElm != null)
            {
                for (j = 0; j < m_csPossessionElm.GetPortCount(); j++)
                {
                    ((McGraphicsTransElement)(m_csPossessionElm.GetPort(j))).DrawObjectID(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, m_bIDMode, true);
                }
            }
        }

        /// <summary>
        /// Draws a name only where the name object exists and has non-zero length.
        /// </summary>
        public void DrawObjectName(Graphics csGraphics, int iImageX, int iImageY,
                            int iX, int iY, int iWidth, int iHeight)
        {
            int i, j;

            for (i = 0; i < m_csElmList.Count; i++)
            {
                if (m_csElmList[i].GetElementName() != null && m_csElmList[i].GetElementName().GetLength() != 0)
                {
                    m_csElmList[i].DrawObjectName(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                }
                // Port names are drawn here only for group elements, not for the ports of plain
                // elements.
                if (m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_GROUPELEMENT ||
                        m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_TRANSGROUPELEMENT)
                {
                    for (j = 0; j < m_csElmList[i].GetPortCount(); j++)
                    {
                        if (m_csElmList[i].GetPort(j).GetElementName() != null && m_csElmList[i].GetPort(j).GetElementName().GetLength() != 0)
                        {
                            ((McGraphicsTransElement)(m_csElmList[i].GetPort(j))).DrawObjectName(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, false);
                        }
                    }
                }
            }

            for (i = 0; i < m_csLineList.Count; i++)
            {
                if (m_csLineList[i].GetElementName() != null && m_csLineList[i].GetElementName().GetLength() != 0)
                {
                    m_csLineList[i].DrawObjectName(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight);
                }
            }

            // The owning group's port names use true, as in the other draw methods.
            if (m_csPossessionElm != null)
            {
                for (j = 0; j < m_csPossessionElm.GetPortCount(); j++)
                {
                    if (m_csPossessionElm.GetPort(j).GetElementName() != null && m_csPossessionElm.GetPort(j).GetElementName().GetLength() != 0)
                    {
                        ((McGraphicsTransElement)(m_csPossessionElm.GetPort(j))).DrawObjectName(csGraphics, m_csCustomInfo, m_lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, true);
                    }
                }
            }
        }

        // A^OrAÌàÊðÀs©¤ÜÜÝè¹é
        public void SetGrImage(Hashtable csImgTbl)
        {
            // Gives each group element its image, looked up in csImgTbl by the string form of its
            // viewer element's id. A missing key yields null from the Hashtable, so that element's
            // image is set to null. The id must be a HySID for the cast to succeed.
            for (int i = 0; i < m_csElmList.Count; i++)
            {
                if (m_csElmList[i].GetViewerElm() is McStructGroupElement)
                {
                    HySID targetId = (HySID)m_csElmList[i].GetViewerElm().GetID();
                    Image csImg = (Image)csImgTbl[targetId.ToString()];
                    m_csElmList[i].SetGrImage(csImg);
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it affect what this manager
        /// draws, groups and disbands.
        /// </summary>
        public List<McGraphicsElement> GetElementList()
        {
            return m_csElmList;
        }

        /// <summary>
        /// Stores the caller's list object itself; later grouping and disbanding change that same
        /// object.
        /// </summary>
        public void SetElementList(List<McGraphicsElement> csElementList)
        {//©gæøfó^ÏX
            m_csElmList = csElementList;
        }

        /// <summary>
        /// Returns the live line list; GroupObject and DisbandObject add to it and remove from it
        /// in place.
        /// </summary>
        public List<McGraphicsElement> GetLineList()
        {
            return m_csLineList;
        }

        public void SetLineList(List<McGraphicsElement> csLineList)
        {//üæøfó^ÏX
            m_csLineList = csLineList;
        }

        /// <summary>
        /// With null, GroupObject and DisbandObject use m_csMcStructInfo and the manager's own
        /// lists, and the draw methods skip owning-group ports. Otherwise the methods here cast
        /// this element to McGraphicsGroupElement and its viewer element to McStructGroupElement,
        /// so it must be both.
        /// </summary>
        public void SetPossessionElement(McGraphicsElement csPossessionElement)
        {
            m_csPossessionElm = csPossessionElement;
        }

        public McGraphicsElement GetPossessionElement()
        {
            return m_csPossessionElm;
        }

        /// <summary>
        /// Returns the live selection list that GroupObject and the DrawSelect methods read.
        /// </summary>
        public List<McGraphicsElement> GetSelectionList()
        {//IðJ[\ÊEIðêÐæ¾
            return m_csSelectionList;
        }

        /// <summary>
        /// Returns the counter array itself. As filled by AddSelectionList, the slots are: 0
        /// elements, 1 groups, 2 tracks (or non-port ports found by id), 3 ports and outer ports, 4
        /// lines, and 5 ports of the owning group, which are also counted in slot 3.
        /// </summary>
        public int[] GetSelectionCount()
        {
            return m_iElementCounter;
        }

        /// <summary>
        /// Selects the first item whose id string matches addID. The search checks each element and
        /// then that element's ports, next the owning group's ports, and finally the lines. There
        /// is no duplicate check, so the same id added twice is listed and counted twice. An
        /// element of a kind other than element or group is added but not counted.
        /// </summary>
        public void AddSelectionList(HySString addID)
        {//IðóøÇÁªsBobNó®Ä³ºÆÇÁ

            for (int i = 0; i < m_csElmList.Count; i++)
            {

                if ((HySString)(m_csElmList[i].GetID().GetString()) == addID)
                {
                    m_csSelectionList.Add(m_csElmList[i]);
                    if (m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_ELEMENT)
                    {
                        m_iElementCounter[0]++;
                    }
                    if (m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_GROUPELEMENT ||
                        m_csElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_TRANSGROUPELEMENT)
                    {
                        m_iElementCounter[1]++;
                    }
                    return;
                }
                for (int j = 0; j < m_csElmList[i].GetPortCount(); j++)
                {
                    if ((HySString)(m_csElmList[i].GetPort(j).GetID().GetString()) == addID)
                    {
                        m_csSelectionList.Add(m_csElmList[i].GetPort(j));
                        // Element ports of the two port kinds count in slot 3; any other port kind
                        // found here counts in slot 2.
                        if (m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT ||
                        m_csElmList[i].GetPort(j).GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
                        {
                            m_iElementCounter[3]++;
                            return;
                        }
                        m_iElementCounter[2]++;
                        return;
                    }
                }
            }
            // Owning-group ports count in both slot 3 and slot 5, whatever their kind.
            if (m_csPossessionElm != null)
            {
                {
                    for (int j = 0; j < m_csPossessionElm.GetPortCount(); j++)
                    {
                        if ((HySString)(m_csPossessionElm.GetPort(j).GetID().GetString()) == addID)
                        {
                            m_csSelectionList.Add(m_csPossessionElm.GetPort(j));
                            m_iElementCounter[3]++;
                            m_iElementCounter[5]++;
                            return;
                        }
                    }
                }
            }

            // Lines are searched last, so an element or port with the same id string as a line is
            // chosen instead.
            for (int i = 0; i < m_csLineList.Count; i++)
            {
                if ((HySString)(m_csLineList[i].GetID().GetString()) == addID)
                {
                    m_csSelectionList.Add(m_csLineList[i]);
                    m_iElementCounter[4]++;
                    return;
                }
            }
        }


        /// <summary>
        /// Adds the given item without searching the lists or checking for duplicates, then bumps
        /// the counter for its kind. Kinds not tested below are added uncounted.
        /// </summary>
        public void AddSelectionList(McGraphicsElement addElement)
        {
            m_csSelectionList.Add(addElement);
            if (addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_ELEMENT)
            {
                m_iElementCounter[0]++;
                return;
            }
            if (addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_GROUPELEMENT ||
                        addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_TRANSGROUPELEMENT)
            {
                m_iElementCounter[1]++;
                return;
            }
            if (addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_POINTTRACK ||
                        addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_AREATRACK)
            {
                m_iElementCounter[2]++;
                return;
            }
            // Port kinds count in slot 3, and also in slot 5 when the owning group has a port with
            // the same id string.
            if (addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_PORT ||
                        addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_OUTERPORT)
            {
                m_iElementCounter[3]++;
                {
                    if (m_csPossessionElm != null)
                    {
                        for (int j = 0; j < m_csPossessionElm.GetPortCount(); j++)
                        {
                            if ((HySString)(m_csPossessionElm.GetPort(j).GetID().GetString()) == (HySString)(addElement.GetID().GetString()))
                            {
                                m_iElementCounter[5]++;
                                return;
                            }
                        }
                    }
                }
            }
            else if (addElement.GetSymbolDrawKind() == SymbolDrawKind.SYMBOL_KIND_LINE)
            {
                m_iElementCounter[4]++;
                return;
            }
        }
    }
}
