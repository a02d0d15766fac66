/*
 * Rebuilds a regrouped graphics group and rotates the current selection by a given angle.
 * ReconstructionGroupData has a newly built group take over the IDs of the original group. It then
 * reconnects lines from a shared line list to the new group's ports. Last, it moves each original
 * port, with the line it ends, into the new group and onto the element at the line's other end.
 * AllElementRotate turns the selected symbol elements and their ports about their common center,
 * and also turns matching ports of m_csPossessionElm. It then adds the same turn to every angle it
 * touched and reports the IDs of the elements it rotated. Both methods change the graphics objects
 * and their viewer counterparts side by side.
 */
using System;
using System.Collections.Generic;

using MiteTro.HYSSOP.Interface.HSData;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using SymbolDrawKind = MiteTro.BELVOLOR.Interface.McDefine.SymbolDrawKind;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McGraphicsManager : McGraphicsRoot
    {
        /// <summary>
        /// Runs five passes in a fixed order: copy the group ID, copy port IDs, copy inner line
        /// IDs, reattach lines of csLineList to the new group's ports, and move each original port
        /// into the new group. The fourth pass relies on the second, because it compares a new
        /// port's ID, already replaced, with a line's from ID. csElmList and csDelOuterLineList are
        /// read only in the last pass, where csLineList can also grow.
        /// </summary>
        private void ReconstructionGroupData(McGraphicsGroupElement csOrgGroupElm, McGraphicsGroupElement csNewGroupElm, List<McGraphicsElement> csDelOuterLineList,
                                                    List<McGraphicsElement> csElmList, List<McGraphicsElement> csLineList)
        {
            // These locals are reused for every pair read through GetPortID and GetTransID. Each
            // read overwrites both values, so they always hold the pair of the element read most
            // recently.
            HySIdentifier csFromPortID = null, csToPortID = null;
            HySIdentifier csFromTransID = null, csToTransID = null;
            HySIdentifier csPortFromPortID = null, csPortToPortID = null;
            McGraphicsElement csOrgPort = null, csNewPort = null;
            McGraphicsElement csDelPort = null, csPort = null;

            // The new group takes the original group's ID before any of its ports or lines is
            // touched.
            csNewGroupElm.SetIDUsedByUndoRedoOnly(csOrgGroupElm.GetID());

            // Matches ports by their port-ID pairs. A new port matches when either its from ID or
            // its to ID equals the original's, so one shared end is enough, and that new port then
            // takes the original port's own ID.
            for (int i = 0; i < csOrgGroupElm.GetPortCount(); i++)
            {
                csOrgPort = csOrgGroupElm.GetPort(i);
                csOrgPort.GetPortID(ref csFromPortID, ref csToPortID);
                for (int j = 0; j < csNewGroupElm.GetPortCount(); j++)
                {
                    csNewPort = csNewGroupElm.GetPort(j);
                    csNewPort.GetPortID(ref csPortFromPortID, ref csPortToPortID);
                    if (csFromPortID.Equals(csPortFromPortID) || csToPortID.Equals(csPortToPortID))
                    {
                        // A match is used only when both of the original's port IDs have non-empty
                        // text. Otherwise the inner search goes on, and an original port with an
                        // empty side never hands its ID to any new port.
                        if (csFromPortID.ToString() != "" && csToPortID.ToString() != "")
                        {
                            csNewGroupElm.SetPortIDUsedByUndoRedoOnly(csNewPort.GetID(), csOrgPort.GetID());
                            break;
                        }
                    }
                }
            }
            // Inner lines match only when both ends agree. The first matching new line takes the
            // original line's ID, and later candidates are not checked.
            for (int i = 0; i < csOrgGroupElm.GetLineElmCount(); i++)
            {
                csOrgGroupElm.GetLineElement(i).GetPortID(ref csFromPortID, ref csToPortID);
                for (int j = 0; j < csNewGroupElm.GetLineElmCount(); j++)
                {
                    csNewGroupElm.GetLineElement(j).GetPortID(ref csPortFromPortID, ref csPortToPortID);
                    if (csFromPortID.Equals(csPortFromPortID) && csToPortID.Equals(csPortToPortID))
                    {
                        csNewGroupElm.GetLineElement(j).SetID(csOrgGroupElm.GetLineElement(i).GetID());
                        break;
                    }
                }
            }

            McGraphicsElement csLowPort, csHiPort;
            csLowPort = null;
            csHiPort = null;
            // Reattaches each line of csLineList whose port pair equals a new port's pair, keeping
            // the line's far end. The port added first is the from end and the one added second
            // the to end, so a port whose ID equals the from ID goes first. Example: a line with
            // pair (P, Q) and a new port whose ID is P keeps its Q port and is rebuilt as P, then
            // Q.
            for (int i = 0; i < csNewGroupElm.GetPortCount(); i++)
            {
                csNewGroupElm.GetPort(i).GetPortID(ref csPortFromPortID, ref csPortToPortID);

                for (int j = 0; j < csLineList.Count; j++)
                {
                    csLineList[j].GetPortID(ref csFromPortID, ref csToPortID);
                    if (csPortFromPortID.Equals(csFromPortID) && csPortToPortID.Equals(csToPortID))
                    {
                        if (csNewGroupElm.GetPort(i).GetID().Equals(csFromPortID))
                        {
                            csHiPort = csLineList[j].GetPort(csToPortID);
                            // The far end is fetched before the two DelPort calls remove the
                            // line's ports, and it is added back after the new port.
                            csLineList[j].DelPort(1);
                            csLineList[j].DelPort(0);
                            csLineList[j].AddPort(csNewGroupElm.GetPort(i));
                            csLineList[j].AddPort(csHiPort);
                        }
                        else
                        {
                            csLowPort = csLineList[j].GetPort(csFromPortID);
                            csLineList[j].DelPort(1);
                            csLineList[j].DelPort(0);
                            csLineList[j].AddPort(csLowPort);
                            csLineList[j].AddPort(csNewGroupElm.GetPort(i));
                        }
                        // Only the first matching line is rewired for each new port.
                        break;
                    }
                }
            }

            McGraphicsElement csOrgLine = null, csWrk = null;
            // Moves each original port into the new group, choosing a branch by which of its two
            // pairs, port IDs and trans IDs, have empty text. Every original port is cast to
            // McGraphicsTransElement, so a port of another type raises InvalidCastException here.
            // A port whose port pair and trans pair are both non-empty fits none of the three
            // branches below and is not added to the new group.
            for (int i = 0; i < csOrgGroupElm.GetPortCount(); i++)
            {
                csOrgPort = csOrgGroupElm.GetPort(i);
                csOrgPort.GetPortID(ref csFromPortID, ref csToPortID);
                ((McGraphicsTransElement)csOrgPort).GetTransID(ref csFromTransID, ref csToTransID) ;

                // This branch handles a port with an empty port ID and a complete trans pair. The
                // line it ends is searched for among the original group's inner lines by its trans
                // pair.
                if (csFromPortID.ToString() == "" || csToPortID.ToString() == "")
                {
                    if (csFromTransID.ToString() != "" && csToTransID.ToString() != "")
                    {
                        // Only the first inner line whose pair equals the trans pair is moved. If
                        // none matches, the port is not added to the new group at all.
                        for (int j = 0; j < csOrgGroupElm.GetLineElmCount(); j++)
                        {
                            csOrgLine = csOrgGroupElm.GetLineElement(j);
                            csOrgLine.GetPortID(ref csPortFromPortID, ref csPortToPortID);
                            if (csFromTransID.Equals(csPortFromPortID) && csToTransID.Equals(csPortToPortID))
                            {
                                // The port joins the new group twice over, once as a graphics port
                                // and once as a viewer port.
                                csNewGroupElm.AddPort(csOrgPort);
                                csNewGroupElm.GetViewerElm().AddPortUsedByUndoRedoOnly(csOrgPort.GetViewerPort());

                                //if Socket
                                if (csOrgPort.GetID().Equals(csFromTransID))
                                {
                                    // The moved port is the line's from end, so its partner is the
                                    // to end. The partner's owner is looked up by ID among the new
                                    // group's inner elements. If that element already has a port
                                    // with the to trans ID, that port is reused with its port pair
                                    // set to the trans pair. Otherwise the old partner port is
                                    // attached to the element, and ReSetPortPosition lays out the
                                    // element's ports again.
                                    csWrk = csOrgLine.GetPort(csToTransID);
                                    for (int k = 0; k < csNewGroupElm.GetElmCount(); k++)
                                    {
                                        if (csNewGroupElm.GetElement(k).GetID().Equals(csWrk.GetParentElm().GetID()))
                                        {
                                            csPort = csNewGroupElm.GetElement(k).GetPort(csToTransID);
                                            if (csPort != null)
                                            {
                                                csPort.SetPortID(csFromTransID, csToTransID);
                                                csWrk = csPort;
                                                break;
                                            }
                                            else
                                            {
                                                csNewGroupElm.GetElement(k).AddPort(csWrk);
                                                csNewGroupElm.GetElement(k).GetViewerElm().AddPortUsedByUndoRedoOnly(csWrk.GetViewerPort());
                                                ReSetPortPosition(csNewGroupElm.GetElement(k));
                                                break;
                                            }
                                        }
                                    }
                                    // If no inner element has the partner owner's ID, csWrk is
                                    // still the line's old to port. The line is rebuilt with the
                                    // moved port first and the partner second.
                                    csOrgLine.DelPort(1);
                                    csOrgLine.DelPort(0);
                                    csOrgLine.AddPort(csOrgPort);
                                    csOrgLine.AddPort(csWrk);
                                }
                                else
                                {
                                    // This mirrors the branch above: the moved port is the to end,
                                    // so the partner is found by the from trans ID and the line is
                                    // rebuilt partner first.
                                    csWrk = csOrgLine.GetPort(csFromTransID);
                                    for (int k = 0; k < csNewGroupElm.GetElmCount(); k++)
                                    {
                                        if (csNewGroupElm.GetElement(k).GetID().Equals(csWrk.GetParentElm().GetID()))
                                        {
                                            csPort = csNewGroupElm.GetElement(k).GetPort(csFromTransID);
                                            if (csPort != null)
                                            {
                                                csPort.SetPortID(csFromTransID, csToTransID);
                                                csWrk = csPort;
                                                break;
                                            }
                                            else
                                            {
                                                csNewGroupElm.GetElement(k).AddPort(csWrk);
                                                csNewGroupElm.GetElement(k).GetViewerElm().AddPortUsedByUndoRedoOnly(csWrk.GetViewerPort());
                                                ReSetPortPosition(csNewGroupElm.GetElement(k));
                                                break;
                                            }
                                        }
                                    }
                                    csOrgLine.DelPort(1);
                                    csOrgLine.DelPort(0);
                                    csOrgLine.AddPort(csWrk);
                                    csOrgLine.AddPort(csOrgPort);
                                }
                                //GetLine
                                csNewGroupElm.AddLineElement(csOrgLine);
                                ((McStructGroupElement)csNewGroupElm.GetViewerElm()).AddConnectionUsedByUndoRedoOnly(csOrgLine.GetViewerConnect());
                                break;
                            }
                        }
                        // This continue runs whether or not a line matched, so the branches below
                        // never see a port with a complete trans pair and an empty port ID.
                        continue;
                    }
                }
                // This branch handles a port with a complete port pair and an empty trans ID. The
                // port joins the new group at once. Then the first line in csDelOuterLineList with
                // the same port pair is reattached to it, and that line's other end is looked up
                // in csElmList rather than inside the group.
                if (csFromPortID.ToString() != "" && csToPortID.ToString() != "")
                {
                    if (csFromTransID.ToString() == "" || csToTransID.ToString() == "")
                    {
                        csNewGroupElm.AddPort(csOrgPort);
                        csNewGroupElm.GetViewerElm().AddPortUsedByUndoRedoOnly(csOrgPort.GetViewerPort());

                        for (int j = 0; j < csDelOuterLineList.Count; j++)
                        {
                            csWrk = csDelOuterLineList[j];
                            csWrk.GetPortID(ref csPortFromPortID, ref csPortToPortID);

                            if (csFromPortID.Equals(csPortFromPortID) && csToPortID.Equals(csPortToPortID))
                            {
                                //if Port
                                if (csOrgPort.GetID().Equals(csFromPortID))
                                {
                                    // The moved port is the from end, so the far end is the line's
                                    // to port. When the owning element in csElmList already has a
                                    // port with that ID, that port is reused and given the pair.
                                    // Otherwise the old far port is attached to the element and
                                    // its ports are laid out again.
                                    csDelPort = csWrk.GetPort(csToPortID);
                                    for (int k = 0; k < csElmList.Count; k++)
                                    {
                                        if (csElmList[k].GetID().Equals(csDelPort.GetParentElm().GetID()))
                                        {
                                            csPort = csElmList[k].GetPort(csToPortID);

                                            if (csPort != null)
                                            {
                                                // For DepositoryData the trans IDs are set, for other
                                                // kinds the port IDs. The mirrored branch below
                                                // makes the same choice.
                                                if (csPort.GetSymbolDrawKind() == SymbolDrawKind.DepositoryData)
                                                {
                                                    ((McGraphicsTransElement)csPort).SetTransID(csFromPortID, csToPortID);
                                                }
                                                else
                                                {
                                                    csPort.SetPortID(csFromPortID, csToPortID);
                                                }
                                                csDelPort = csPort;
                                                break;
                                            }
                                            else
                                            {
                                                csElmList[k].AddPort(csDelPort);
                                                csElmList[k].GetViewerElm().AddPortUsedByUndoRedoOnly(csDelPort.GetViewerPort());
                                                ReSetPortPosition(csElmList[k]);
                                                break;
                                            }
                                        }
                                    }
                                    // If no element in csElmList has the far port owner's ID,
                                    // csDelPort stays the line's old port. The line is rebuilt
                                    // moved port first.
                                    csWrk.DelPort(1);
                                    csWrk.DelPort(0);
                                    csWrk.AddPort(csOrgPort);
                                    csWrk.AddPort(csDelPort);
                                }
                                else
                                {
                                    // This mirrors the branch above with the from port as the far
                                    // end, so the line is rebuilt far end first.
                                    csDelPort = csWrk.GetPort(csFromPortID);
                                    for (int k = 0; k < csElmList.Count; k++)
                                    {
                                        if (csElmList[k].GetID().Equals(csDelPort.GetParentElm().GetID()))
                                        {
                                            csPort = csElmList[k].GetPort(csFromPortID);

                                            if (csPort != null)
                                            {
                                                if (csPort.GetSymbolDrawKind() == SymbolDrawKind.DepositoryData)
                                                {
                                                    ((McGraphicsTransElement)csPort).SetTransID(csFromPortID, csToPortID);
                                                }
                                                else
                                                {
                                                    csPort.SetPortID(csFromPortID, csToPortID);
                                                }
                                                csDelPort = csPort;
                                                break;
                                            }
                                            else
                                            {
                                                csElmList[k].AddPort(csDelPort);
                                                csElmList[k].GetViewerElm().AddPortUsedByUndoRedoOnly(csDelPort.GetViewerPort());
                                                ReSetPortPosition(csElmList[k]);
                                                break;
                                            }
                                        }
                                    }
                                    csWrk.DelPort(1);
                                    csWrk.DelPort(0);
                                    csWrk.AddPort(csDelPort);
                                    csWrk.AddPort(csOrgPort);
                                }
                                //GetLine
                                if (csNewGroupElm.GetParentElm() != null)
                                {
                                    ((McGraphicsGroupElement)csNewGroupElm.GetParentElm()).AddLineElement(csWrk);
                                    ((McStructGroupElement)csNewGroupElm.GetParentElm().GetViewerElm()).AddConnectionUsedByUndoRedoOnly(csWrk.GetViewerConnect());
                                    // When the new group has a parent, the line goes to that
                                    // parent group and to its viewer connections. The break ends
                                    // the search here, so the line is not also added to
                                    // csLineList.
                                    break;
                                }
                                // Without a parent, the line is appended to csLineList, which the
                                // caller holds, and its connection is added to m_csMcStructInfo.
                                csLineList.Add(csWrk);
                                m_csMcStructInfo.AddConnectionUsedByUndoRedoOnly(csWrk.GetViewerConnect());
                                break;
                            }
                        }

                    }
                }
                // A port with empty text in both pairs has no line to follow, so it is only added
                // to the new group.
                if (csFromPortID.ToString() == "" || csToPortID.ToString() == "")
                {
                    if (csFromTransID.ToString() == "" || csToTransID.ToString() == "")
                    {
                        csNewGroupElm.AddPort(csOrgPort);
                        csNewGroupElm.GetViewerElm().AddPortUsedByUndoRedoOnly(csOrgPort.GetViewerPort());
                    }
                }

            }
        }
        /// <summary>
        /// Rotates the selected elements of kind MultiInMultiOut, SingleIn and SingleInOut, with
        /// their ports, about the center of those elements. It also rotates the ports of
        /// m_csPossessionElm that match a selected DepositoryData or External element. Positions
        /// turn only when dRotate equals HYM_DRAW_ANGLE_M90 or HYM_DRAW_ANGLE_90. Any other value
        /// leaves positions as they are but is still added to every angle. Rotated IDs are appended
        /// to csElmIDList, which is not cleared first.
        /// </summary>
        public void AllElementRotate(double dRotate, ref List<HySIdentifier> csElmIDList)
        {
            List<McGraphicsElement> csAllElmList = new List<McGraphicsElement>();

            // Holds ports of m_csPossessionElm, not selected elements. A port is added once for
            // each selected element whose ID text matches it.
            List<McGraphicsElement> csContainingList = new List<McGraphicsElement>();

            long iCenterX = 0, iCenterY = 0;
            // Only these three kinds are turned as elements. Other selected kinds take part only
            // through the port matching below.
            foreach (McGraphicsElement csElm in m_csSelectionList)
            {
                if (csElm.GetSymbolDrawKind() == SymbolDrawKind.MultiInMultiOut || csElm.GetSymbolDrawKind() == SymbolDrawKind.SingleIn
                        || csElm.GetSymbolDrawKind() == SymbolDrawKind.SingleInOut)
                {
                    csAllElmList.Add(csElm);
                }
            }

            // Ports are matched by comparing the ID string of each port with that of each selected
            // DepositoryData or External element.
            if (m_csPossessionElm != null)
            {
                for (int i = 0; i < m_csPossessionElm.GetPortCount(); i++)
                {
                    foreach (McGraphicsElement csElm in m_csSelectionList)
                    {
                        if (csElm.GetSymbolDrawKind() == SymbolDrawKind.DepositoryData || csElm.GetSymbolDrawKind() == SymbolDrawKind.External)
                        {
                            if (csElm.GetID().GetString().Equals(m_csPossessionElm.GetPort(i).GetID().GetString()))
                            {
                                csContainingList.Add(m_csPossessionElm.GetPort(i));
                            }
                        }

                    }
                }
            }
            // The center is taken from the element positions before any of them moves, and every
            // later turn uses this one center, so the order of the passes below does not shift it.
            // Containing ports do not count toward the center.
            McViewTransFormer.ProjectCenterPositionCalc(csAllElmList, ref iCenterX, ref iCenterY);
            long iElmPositionX, iElmPositionY;
            iElmPositionX = 0;
            iElmPositionY = 0;
            // Each element position is read, turned about the center and written back. The kind
            // test repeats the one used to fill the list.
            for (int i = 0; i < csAllElmList.Count; i++)
            {
                if (csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.MultiInMultiOut || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleIn
                           || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleInOut)
                {
                    csAllElmList[i].GetPosition(ref iElmPositionX, ref iElmPositionY);

                    // dRotate is compared for exact equality with the two constants:
                    // HYM_DRAW_ANGLE_M90 turns with AllLeft90degRotation and HYM_DRAW_ANGLE_90
                    // with AllRight90degRotation.
                    if (dRotate == McDefine.HYM_DRAW_ANGLE_M90)
                    {
                        McViewTransFormer.AllLeft90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                    }
                    else if (dRotate == McDefine.HYM_DRAW_ANGLE_90)
                    {
                        McViewTransFormer.AllRight90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                    }

                    csAllElmList[i].SetPosition(iElmPositionX, iElmPositionY);
                }
            }
            // Ports of the rotated elements are turned about the same group center, not about
            // their own element, so each port moves along with its element.
            for (int i = 0; i < csAllElmList.Count; i++)
            {
                if (csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.MultiInMultiOut || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleIn
                           || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleInOut)
                {
                    for (int j = 0; j < csAllElmList[i].GetPortCount(); j++)
                    {
                        csAllElmList[i].GetPort(j).GetPosition(ref iElmPositionX, ref iElmPositionY);

                        if (dRotate == McDefine.HYM_DRAW_ANGLE_M90)
                        {
                            McViewTransFormer.AllLeft90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                        }
                        else if (dRotate == McDefine.HYM_DRAW_ANGLE_90)
                        {
                            McViewTransFormer.AllRight90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                        }

                        csAllElmList[i].GetPort(j).SetPosition(iElmPositionX, iElmPositionY);
                    }
                }
            }
            // For the containing ports only the inner position, read and written through
            // McGraphicsTransElement, is turned.
            for (int i = 0; i < csContainingList.Count; i++)
            {
                if (csContainingList[i].GetSymbolDrawKind() == SymbolDrawKind.DepositoryData || csContainingList[i].GetSymbolDrawKind() == SymbolDrawKind.External)
                {
                    ((McGraphicsTransElement)csContainingList[i]).GetInnerPosition(ref iElmPositionX, ref iElmPositionY);

                    if (dRotate == McDefine.HYM_DRAW_ANGLE_M90)
                    {
                        McViewTransFormer.AllLeft90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                    }
                    else if (dRotate == McDefine.HYM_DRAW_ANGLE_90)
                    {
                        McViewTransFormer.AllRight90degRotation(iCenterX, iCenterY, ref iElmPositionX, ref iElmPositionY);
                    }

                    ((McGraphicsTransElement)csContainingList[i]).SetInnerPosition(iElmPositionX, iElmPositionY);
                }
            }
            // Angles change only after all positions are done. Each sum is brought back into range
            // by a single correction: a sum below HYM_DRAW_ANGLE_0 gets HYM_DRAW_ANGLE_360 added,
            // and a sum at or above HYM_DRAW_ANGLE_360 has it taken away. A sum out of range by
            // more than one HYM_DRAW_ANGLE_360 therefore stays out of range.
            double dElmAngle = 0, dPortAngle = 0;
            for (int i = 0; i < csAllElmList.Count; i++)
            {
                if (csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.MultiInMultiOut || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleIn
                           || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleInOut)
                {
                    dElmAngle = csAllElmList[i].GetRotate();
                    // The ID is recorded in the angle pass, so csElmIDList receives the rotated
                    // elements in list order.
                    csElmIDList.Add(csAllElmList[i].GetID());
                    dElmAngle = dElmAngle + dRotate;
                    if (dElmAngle < McDefine.HYM_DRAW_ANGLE_0)
                    {
                        dElmAngle = McDefine.HYM_DRAW_ANGLE_360 + dElmAngle;
                    }
                    else if (dElmAngle >= McDefine.HYM_DRAW_ANGLE_360)
                    {
                        dElmAngle = dElmAngle - McDefine.HYM_DRAW_ANGLE_360;
                    }
                    csAllElmList[i].SetRotate(dElmAngle);
                }
            }
            // Port angles of the rotated elements get the same turn and the same single-step wrap.
            for (int i = 0; i < csAllElmList.Count; i++)
            {
                if (csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.MultiInMultiOut || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleIn
                           || csAllElmList[i].GetSymbolDrawKind() == SymbolDrawKind.SingleInOut)
                {
                    for (int j = 0; j < csAllElmList[i].GetPortCount(); j++)
                    {
                        dPortAngle = csAllElmList[i].GetPort(j).GetRotate();
                        dPortAngle = dPortAngle + dRotate;
                        if (dPortAngle < McDefine.HYM_DRAW_ANGLE_0)
                        {
                            dPortAngle = McDefine.HYM_DRAW_ANGLE_360 + dPortAngle;
                        }
                        else if (dPortAngle >= McDefine.HYM_DRAW_ANGLE_360)
                        {
                            dPortAngle = dPortAngle - McDefine.HYM_DRAW_ANGLE_360;
                        }
                        csAllElmList[i].GetPort(j).SetRotate(dPortAngle);
                    }
                }
            }

            dPortAngle = 0;
            // Each containing port's own angle is turned here, and its owner's angle is turned
            // once by the step below.
            for (int i = 0; i < csContainingList.Count; i++)
            {
                if (csContainingList[i].GetSymbolDrawKind() == SymbolDrawKind.DepositoryData || csContainingList[i].GetSymbolDrawKind() == SymbolDrawKind.External)
                {
                    dPortAngle = csContainingList[i].GetRotate();

                    dPortAngle = dPortAngle + dRotate;
                    if (dPortAngle < McDefine.HYM_DRAW_ANGLE_0)
                    {
                        dPortAngle = McDefine.HYM_DRAW_ANGLE_360 + dPortAngle;
                    }
                    else if (dPortAngle >= McDefine.HYM_DRAW_ANGLE_360)
                    {
                        dPortAngle = dPortAngle - McDefine.HYM_DRAW_ANGLE_360;
                    }
                    csContainingList[i].SetRotate(dPortAngle);

                    // The port's owner is shared by every entry in the list, so it is turned
                    // once, with the first entry.
                    if (i == 0)
                    {
                        // The owner is reached through the first entry, and it turns only if that
                        // entry passes the kind check that encloses this step.
                        dPortAngle = csContainingList[i].GetParentElm().GetRotate();

                        dPortAngle = dPortAngle + dRotate;
                        if (dPortAngle < McDefine.HYM_DRAW_ANGLE_0)
                        {
                            dPortAngle = McDefine.HYM_DRAW_ANGLE_360 + dPortAngle;
                        }
                        else if (dPortAngle >= McDefine.HYM_DRAW_ANGLE_360)
                        {
                            dPortAngle = dPortAngle - McDefine.HYM_DRAW_ANGLE_360;
                        }
                        csContainingList[i].GetParentElm().SetRotate(dPortAngle);
                    }

                }
            }
        }
    }
}//namespace
