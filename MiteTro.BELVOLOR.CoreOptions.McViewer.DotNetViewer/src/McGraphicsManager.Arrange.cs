/*
 * Edits the geometry and stacking order of the diagram elements held by this manager. Rotation,
 * moving and position capture work on m_csSelectionList and skip morphing images, scripts, in/out
 * elements and KIND_MAX. In/out elements whose parent is m_csPossessionElm are moved through their
 * inner position instead. Port dragging and resizing find an element in m_csElmList by ID, change
 * its position or size, then call ReSetPortPosition so the ports on each side are spread out
 * again. Resize-grip hit tests use m_lDispScale, set through SetDispScale, and the grip size from
 * m_csCustomInfo, while the stacking methods move selected elements to the end or start of
 * m_csElmList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McGraphicsManager : McGraphicsRoot
    {
        /// <summary>
        /// Rotates each selected ordinary element by the increment dRotate and turns its ports with
        /// it. The ID of every rotated element, but not of its ports, is appended to csElmIDList,
        /// which is not cleared first. The element's own position is never changed here; only its
        /// angle and its ports move.
        /// </summary>
        public void ElementRotate(double dRotate, ref List<HySIdentifier> csElmIDList)
        {
            double dTempRotate;
            long lTemPortCount = 0;

            long lElmX = 0;
            long lElmY = 0;
            long lElmPortX = 0;
            long lElmPortY = 0;

            long lTemMax = m_csSelectionList.Count;
            for (int i = 0; i < lTemMax; i++)
            {
                // These five excluded kinds are the same ones that MoveObject,
                // MoveObjectPositionGet and the element overload of ElementResizePointCheck leave
                // alone, so elements of those kinds keep their angle.
                if (m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.MORPHING_IMAGE
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.KIND_MAX
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.SCRIPT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.IN_ELEMENT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.OUT_ELEMENT)
                {

                    dTempRotate = m_csSelectionList[i].GetRotate();
                    csElmIDList.Add(m_csSelectionList[i].GetID());
                    dTempRotate += dRotate;
                    // Wraps the new angle back into the range from HYM_DRAW_ANGLE_0 up to, but not
                    // including, HYM_DRAW_ANGLE_360 with a single add or subtract. For example, a
                    // sum of HYM_DRAW_ANGLE_360 plus 30 becomes 30. Only a sum less than one full
                    // turn outside the range lands inside it.
                    if (dTempRotate < McDefine.HYM_DRAW_ANGLE_0)
                    {
                        dTempRotate = McDefine.HYM_DRAW_ANGLE_360 + dTempRotate;
                    }
                    else if (dTempRotate >= McDefine.HYM_DRAW_ANGLE_360)
                    {
                        dTempRotate = dTempRotate - McDefine.HYM_DRAW_ANGLE_360;
                    }
                    m_csSelectionList[i].SetRotate(dTempRotate);

                    lTemPortCount = m_csSelectionList[i].GetPortCount();
                    // The element position read here is the pivot: every port is turned about it
                    // by dRotate, so the ports keep their place relative to the element body.
                    m_csSelectionList[i].GetPosition(ref lElmX, ref lElmY);

                    for (int j = 0; j < lTemPortCount; j++)
                    {
                        m_csSelectionList[i].GetPort(j).GetPosition(ref lElmPortX, ref lElmPortY);
                        // Turns the port position about the element position by the same
                        // increment, not by the element's new absolute angle, so each port keeps
                        // whatever offset angle it already had.
                        McViewTransFormer.ViewRotateTrans(dRotate, lElmX, lElmY, ref lElmPortX, ref lElmPortY);
                        m_csSelectionList[i].GetPort(j).SetPosition(lElmPortX, lElmPortY);

                        // The port's own angle is advanced and wrapped exactly like the element's.
                        // A port facing one side of the element therefore ends up facing the
                        // turned side, and ReSetPortPosition later groups ports by this angle.
                        dTempRotate = m_csSelectionList[i].GetPort(j).GetRotate() + dRotate;
                        if (dTempRotate < McDefine.HYM_DRAW_ANGLE_0)
                        {
                            dTempRotate = McDefine.HYM_DRAW_ANGLE_360 + dTempRotate;
                        }
                        else if (dTempRotate >= McDefine.HYM_DRAW_ANGLE_360)
                        {
                            dTempRotate = dTempRotate - McDefine.HYM_DRAW_ANGLE_360;
                        }
                        m_csSelectionList[i].GetPort(j).SetRotate(dTempRotate);

                    }

                }
            }
        }



        /// <summary>
        /// Stores the display scale that both ElementResizePointCheck overloads pass to the
        /// element's own grip test. It is read only at hit-test time, so it must match the current
        /// zoom before those checks run.
        /// </summary>
        public void SetDispScale(long lDispScale)
        {
            m_lDispScale = lDispScale;
        }

        /// <summary>
        /// Shifts the current selection by the given offset. An ordinary element and every one of
        /// its ports move by the same amount, so the ports keep their offset from the element.
        /// In/out elements move only their inner position, and only when they belong to
        /// m_csPossessionElm.
        /// </summary>
        public void MoveObject(int MoveWidth, int MoveHeight)
        {
            long PortCount = 0;
            long ElmX = 0;
            long ElmY = 0;
            long ElmPortX = 0;
            long ElmPortY = 0;
            long TemMax = m_csSelectionList.Count;
            for (int i = 0; i < TemMax; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.MORPHING_IMAGE
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.KIND_MAX
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.SCRIPT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.IN_ELEMENT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.OUT_ELEMENT)
                {
                    m_csSelectionList[i].GetPosition(ref ElmX, ref ElmY);
                    // Positions are long while the offset is int; the sum is stored as it is, with
                    // no limit applied.
                    m_csSelectionList[i].SetPosition(ElmX + MoveWidth, ElmY + MoveHeight);

                    PortCount = m_csSelectionList[i].GetPortCount();
                    for (int ii = 0; ii < PortCount; ii++)
                    {
                        // Each port is moved in the same coordinate frame as its element, using
                        // its own current position plus the offset.
                        m_csSelectionList[i].GetPort(ii).GetPosition(ref ElmPortX, ref ElmPortY);
                        m_csSelectionList[i].GetPort(ii).SetPosition(ElmPortX + MoveWidth, ElmPortY + MoveHeight);
                    }
                }
                // This test runs for every selected item, but only the in/out kinds can pass the
                // inner check. Since the first branch excludes those kinds, no item is moved
                // twice.
                if (m_csPossessionElm != null)
                {
                    if (m_csSelectionList[i].GetSymbolDrawKind() == McDefine.SymbolDrawKind.IN_ELEMENT
                     || m_csSelectionList[i].GetSymbolDrawKind() == McDefine.SymbolDrawKind.OUT_ELEMENT)
                    {
                        // Only in/out elements whose parent has the same ID as m_csPossessionElm
                        // are moved. The cast below assumes such an element is a
                        // McGraphicsTransElement and throws InvalidCastException if it is not.
                        if (m_csPossessionElm.GetID().Equals(m_csSelectionList[i].GetParentElm().GetID()))
                        {
                            ((McGraphicsTransElement)m_csSelectionList[i]).GetInnerPosition(ref ElmPortX, ref ElmPortY);
                            ((McGraphicsTransElement)m_csSelectionList[i]).SetInnerPosition(ElmPortX + MoveWidth, ElmPortY + MoveHeight);

                        }
                    }
                }

            }
        }

        /// <summary>
        /// Clears both lists and fills them in parallel, index for index, with the ID and current
        /// position of exactly the objects MoveObject would shift, in the same order. That order is
        /// each ordinary selected element followed by each of its ports, then each in/out element
        /// of m_csPossessionElm with its inner position. Taking this snapshot before and after a
        /// move therefore gives matching pairs.
        /// </summary>
        public void MoveObjectPositionGet(ref List<HySIdentifier> csElementIDList, ref List<Point> csPointList)
        {
            long PortCount = 0;
            long ElmX = 0;
            long ElmY = 0;
            long ElmPortX = 0;
            long ElmPortY = 0;
            long TemMax = m_csSelectionList.Count;

            csElementIDList.Clear();
            csPointList.Clear();
            for (int i = 0; i < TemMax; i++)
            {
                if (m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.MORPHING_IMAGE
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.KIND_MAX
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.SCRIPT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.IN_ELEMENT
                 && m_csSelectionList[i].GetSymbolDrawKind() != McDefine.SymbolDrawKind.OUT_ELEMENT)
                {
                    csElementIDList.Add(m_csSelectionList[i].GetID());
                    m_csSelectionList[i].GetPosition(ref ElmX, ref ElmY);
                    // Point holds int values, so each long coordinate is cast down before it is
                    // stored.
                    csPointList.Add(new Point((int)ElmX, (int)ElmY));

                    PortCount = m_csSelectionList[i].GetPortCount();
                    for (int ii = 0; ii < PortCount; ii++)
                    {
                        // Port IDs follow their owner's ID, so the two lists can hold more entries
                        // than there are selected elements.
                        csElementIDList.Add(m_csSelectionList[i].GetPort(ii).GetID());
                        m_csSelectionList[i].GetPort(ii).GetPosition(ref ElmPortX, ref ElmPortY);
                        csPointList.Add(new Point((int)ElmPortX, (int)ElmPortY));
                    }
                }
                if (m_csPossessionElm != null)
                {
                    if (m_csSelectionList[i].GetSymbolDrawKind() == McDefine.SymbolDrawKind.IN_ELEMENT
                     || m_csSelectionList[i].GetSymbolDrawKind() == McDefine.SymbolDrawKind.OUT_ELEMENT)
                    {
                        if (m_csPossessionElm.GetID().Equals(m_csSelectionList[i].GetParentElm().GetID()))
                        {
                            // For these in/out elements the inner position is recorded, not the
                            // one GetPosition returns, because that is the value MoveObject
                            // changes.
                            csElementIDList.Add(m_csSelectionList[i].GetID());
                            ((McGraphicsTransElement)m_csSelectionList[i]).GetInnerPosition(ref ElmPortX, ref ElmPortY);
                            csPointList.Add(new Point((int)ElmPortX, (int)ElmPortY));

                        }
                    }
                }

            }
        }

        /// <summary>
        /// Drags the port with ID iPortId towards (iPointX, iPointY). If an element in m_csElmList
        /// owns the port, PortPositionMove recomputes the port's position and angle, and
        /// ReSetPortPosition then re-spreads all of that element's ports. If no element owns it but
        /// m_csPossessionElm has it, the whole selection moves by the distance from the port's
        /// inner position to the target. If neither has it, nothing changes.
        /// </summary>
        public void MovePortObject(HySIdentifier iPortId, int iPointX, int iPointY)
        {
            long TemMax = m_csElmList.Count;
            long iPortCount;
            long iElemX = 0;
            long iElemY = 0;
            long iElemPortX = 0;
            long iElemPortY = 0;
            long iElemBasicSizeX = 0;
            long iElemBasicSizeY = 0;
            long iElemSizeHeight = 0;
            long iElemSizeWidth = 0;
            double dTemRotate;

            for (int i = 0; i < TemMax; i++)
            {
                iPortCount = m_csElmList[i].GetPortCount();
                for (int j = 0; j < iPortCount; j++)
                {
                    if (m_csElmList[i].GetPort(j).Equal(iPortId))
                    {
                        m_csElmList[i].GetPosition(ref iElemX, ref iElemY);
                        dTemRotate = m_csElmList[i].GetRotate();
                        // For angles other than HYM_DRAW_ANGLE_0 and HYM_DRAW_ANGLE_180 the two
                        // size parts are read swapped. This makes the width and height variables
                        // follow the turned orientation of the element. The same pattern recurs in
                        // ResizeObject and in both ReSetPortPosition overloads.
                        if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                        {
                            m_csElmList[i].GetElementSize(ref iElemSizeWidth, ref iElemSizeHeight);
                        }
                        else
                        {
                            m_csElmList[i].GetElementSize(ref iElemSizeHeight, ref iElemSizeWidth);
                        }

                        m_csElmList[i].GetPort(j).GetPosition(ref iElemPortX, ref iElemPortY);
                        m_csElmList[i].GetPort(j).GetElementSize(ref iElemBasicSizeX, ref iElemBasicSizeY);
                        dTemRotate = m_csElmList[i].GetPort(j).GetRotate();

                        // Passes the target point, the element position, its oriented size and the
                        // port's basic height, and gets the port's new position back through ref.
                        // The port angle is also passed by ref and may come back changed, which
                        // decides the side group ReSetPortPosition places it in.
                        McViewTransFormer.PortPositionMove(iPointX, iPointY,
                                                            iElemX, iElemY, iElemSizeWidth, iElemSizeHeight,
                                                            iElemBasicSizeY,
                                                            ref iElemPortX, ref iElemPortY, ref dTemRotate);

                        m_csElmList[i].GetPort(j).SetPosition(iElemPortX, iElemPortY);
                        m_csElmList[i].GetPort(j).SetRotate(dTemRotate);

                        // Re-spreads every port of the owning element after one port has changed.
                        // The return then stops the search at the first owner found.
                        ReSetPortPosition(m_csElmList[i]);
                        return;
                    }
                }
            }

            // Reached only when no element in m_csElmList owns the port.
            if (m_csPossessionElm != null)
            {
                iPortCount = m_csPossessionElm.GetPortCount();
                for (int j = 0; j < iPortCount; j++)
                {
                    if (m_csPossessionElm.GetPort(j).Equal(iPortId))
                    {
                        ((McGraphicsTransElement)m_csPossessionElm.GetPort(j)).GetInnerPosition(ref iElemPortX, ref iElemPortY);
                        // The offset is the target minus the inner position. For an inner position
                        // of (100, 50) and a target of (120, 40), MoveObject(20, -10) is called,
                        // which shifts the whole current selection and not only this port.
                        this.MoveObject(iPointX - (int)iElemPortX, iPointY - (int)iElemPortY);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether the point (Position_x, Position_y) lies on a resize grip of csElement. For
        /// the five excluded kinds, and for INTERNAL elements of the data-merge sub kind, the
        /// answer is false before the element is asked. Otherwise the element tests itself using
        /// m_lDispScale and the grip size.
        /// </summary>
        public bool ElementResizePointCheck(McGraphicsElement csElement, int Position_x, int Position_y)
        {
            if (csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.MORPHING_IMAGE
             || csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.KIND_MAX
             || csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.SCRIPT
             || csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.IN_ELEMENT
             || csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.OUT_ELEMENT)
            {
                return false;
            }

            if (csElement.GetSymbolDrawKind() == McDefine.SymbolDrawKind.INTERNAL)
            {
                if (csElement.GetDrawSubKind() == McDefine.HYM_DRAW_SUB_KIND_DATA_MERGE)
                {
                    return false;
                }
            }
            // The grip size is fetched from m_csCustomInfo on every call, so a changed setting
            // applies at the next hit test.
            Int32 lGripSize = m_csCustomInfo.GetResizePointSize();
            return csElement.ElementResizePointCheck(Position_x, Position_y, m_lDispScale, lGripSize);
        }

        /// <summary>
        /// Returns the element whose resize grip lies under the point, or null when none does or
        /// m_csElmList is empty. Scanning from the end means the element latest in the list wins
        /// when grips overlap; SetPiledUpTop moves elements to that end. Unlike the overload above,
        /// only INTERNAL data-merge elements are skipped here.
        /// </summary>
        public McGraphicsElement ElementResizePointCheck(int Position_x, int Position_y)
        {
            McGraphicsElement FindElm = null;
            long TemMax = m_csElmList.Count;
            Int32 lGripSize = m_csCustomInfo.GetResizePointSize();

            for (int i = (Int32)TemMax - 1; i >= 0; i--)
            {
                if (m_csElmList[i].GetSymbolDrawKind() == McDefine.SymbolDrawKind.INTERNAL)
                {
                    if (m_csElmList[i].GetDrawSubKind() == McDefine.HYM_DRAW_SUB_KIND_DATA_MERGE)
                    {
                        continue;
                    }
                }

                if (m_csElmList[i].ElementResizePointCheck(Position_x, Position_y, m_lDispScale, lGripSize) == true)
                {
                    FindElm = m_csElmList[i];
                    break;
                }
            }

            return FindElm;
        }

        /// <summary>
        /// Resizes the element with ID csID after a grip is dragged from (iBeforeX, iBeforeY) to
        /// (iAfterX, iAfterY). The element position acts as its centre: the edge opposite the
        /// dragged grip stays fixed and the centre moves by half the change. X is handled first,
        /// then position and size are read again and Y is handled the same way. Ports are re-spread
        /// only if something changed, and an unknown ID changes nothing.
        /// </summary>
        public void ResizeObject(HySIdentifier csID, int iBeforeX, int iBeforeY, int iAfterX, int iAfterY)
        {
            long iElemX = 0;
            long iElemY = 0;
            // The moves are before minus after, so they are positive when the pointer moves
            // towards smaller coordinates and zero when there is no movement on that axis.
            int iMoveX = iBeforeX - iAfterX;
            int iMoveY = iBeforeY - iAfterY;
            long iElemSizeHeight = 0;
            long iElemSizeWidth = 0;

            double dTemRotate;
            long iCenter;
            bool bResizeSet = false;
            McGraphicsElement csElement = null;

            for (int i = 0; i < m_csElmList.Count; i++)
            {

                if (m_csElmList[i].Equal(csID) == true)
                {
                    csElement = m_csElmList[i];
                    csElement.GetPosition(ref iElemX, ref iElemY);
                    dTemRotate = csElement.GetRotate();
                    if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                    {
                        csElement.GetElementSize(ref iElemSizeWidth, ref iElemSizeHeight);
                    }
                    else
                    {
                        csElement.GetElementSize(ref iElemSizeHeight, ref iElemSizeWidth);
                    }

                    // A grip at smaller X than the position is a left-hand grip. Moving it further
                    // left (iMoveX > 0) widens the element; moving it right narrows it, but only
                    // while the new width stays above 1.
                    if (iElemX > iBeforeX)
                    {
                        if (iMoveX > 0)
                        {
                            // iCenter here is the right edge, position plus half the width, which
                            // stays fixed. Example: position 100 and width 40 give an edge of 120.
                            // Dragging the left grip from 80 to 70 makes iMoveX 10 and the new
                            // width 50, so the new position is 120 - 25 = 95 and the left edge
                            // lands on 70.
                            iCenter = iElemX + iElemSizeWidth / 2;
                            // When half of the old and new widths are equal after integer
                            // division, the position is left alone. For example, width 40 grown by
                            // 1 gives 20 both times, so only the size changes.
                            if (iCenter != iElemX + (iElemSizeWidth + iMoveX) / 2)
                            {
                                csElement.SetPosition(iCenter - (iElemSizeWidth + iMoveX) / 2, iElemY);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                // The size is written back in the same swapped order it was read
                                // in, so for turned elements the change goes to the stored part
                                // that shows as width.
                                csElement.SetElementSize(iElemSizeWidth + iMoveX, iElemSizeHeight);
                            }
                            else
                            {
                                csElement.SetElementSize(iElemSizeHeight, iElemSizeWidth + iMoveX);
                            }
                            bResizeSet = true;
                        }
                        else if (iMoveX < 0 && 1 < iElemSizeWidth + iMoveX)
                        {
                            // Reached only when the new width stays at 2 or more; a drag that
                            // would go lower leaves X unchanged.
                            iCenter = iElemX + iElemSizeWidth / 2;
                            if (iCenter != iElemX + (iElemSizeWidth + iMoveX) / 2)
                            {
                                csElement.SetPosition(iCenter - (iElemSizeWidth + iMoveX) / 2, iElemY);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                csElement.SetElementSize(iElemSizeWidth + iMoveX, iElemSizeHeight);
                            }
                            else
                            {
                                csElement.SetElementSize(iElemSizeHeight, iElemSizeWidth + iMoveX);
                            }
                            bResizeSet = true;
                        }
                    }
                    else
                    {
                        // A grip at or right of the position is a right-hand grip, so the signs
                        // flip. Moving left (iMoveX > 0) narrows the element under the same
                        // width-above-1 rule, and moving right widens it without limit.
                        if (iMoveX > 0)
                        {
                            if (1 < (iElemSizeWidth - iMoveX))
                            {
                                // iCenter here is the left edge, position minus half the width,
                                // which stays fixed. The new position becomes that edge plus half
                                // the new width.
                                iCenter = iElemX - iElemSizeWidth / 2;
                                if (iCenter != iElemX - (iElemSizeWidth - iMoveX) / 2)
                                {
                                    csElement.SetPosition(iCenter + (iElemSizeWidth - iMoveX) / 2, iElemY);
                                }
                                if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                                {
                                    csElement.SetElementSize(iElemSizeWidth - iMoveX, iElemSizeHeight);
                                }
                                else
                                {
                                    csElement.SetElementSize(iElemSizeHeight, iElemSizeWidth - iMoveX);
                                }
                                bResizeSet = true;
                            }
                        }
                        else if (iMoveX < 0)
                        {
                            iCenter = iElemX - iElemSizeWidth / 2;
                            if (iCenter != iElemX - (iElemSizeWidth - iMoveX) / 2)
                            {
                                csElement.SetPosition(iCenter + (iElemSizeWidth - iMoveX) / 2, iElemY);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                csElement.SetElementSize(iElemSizeWidth - iMoveX, iElemSizeHeight);
                            }
                            else
                            {
                                csElement.SetElementSize(iElemSizeHeight, iElemSizeWidth - iMoveX);
                            }
                            bResizeSet = true;
                        }
                    }

                    // Re-reads position and size so the Y pass starts from the result of the X
                    // pass. Without this, the Y branch would write back the old X and the old
                    // width.
                    csElement.GetPosition(ref iElemX, ref iElemY);

                    if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                    {
                        csElement.GetElementSize(ref iElemSizeWidth, ref iElemSizeHeight);
                    }
                    else
                    {
                        csElement.GetElementSize(ref iElemSizeHeight, ref iElemSizeWidth);
                    }
                    // The same rules as for X apply. A grip at smaller Y than the position fixes
                    // the opposite edge at position plus half the height; otherwise the edge at
                    // position minus half the height stays. A shrink never leaves a height below
                    // 2.
                    if (iElemY > iBeforeY)
                    {
                        if (iMoveY > 0)
                        {
                            iCenter = iElemY + iElemSizeHeight / 2;
                            if (iCenter != iElemY + (iElemSizeHeight + iMoveY) / 2)
                            {
                                csElement.SetPosition(iElemX, iCenter - (iElemSizeHeight + iMoveY) / 2);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                csElement.SetElementSize(iElemSizeWidth, iElemSizeHeight + iMoveY);
                            }
                            else
                            {
                                // For turned elements the height is the first stored part, so the
                                // change goes there.
                                csElement.SetElementSize(iElemSizeHeight + iMoveY, iElemSizeWidth);
                            }
                            bResizeSet = true;
                        }
                        else if (iMoveY < 0 && 1 < iElemSizeHeight + iMoveY)
                        {
                            iCenter = iElemY + iElemSizeHeight / 2;
                            if (iCenter != iElemY + (iElemSizeHeight + iMoveY) / 2)
                            {
                                csElement.SetPosition(iElemX, iCenter - (iElemSizeHeight + iMoveY) / 2);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                csElement.SetElementSize(iElemSizeWidth, iElemSizeHeight + iMoveY);
                            }
                            else
                            {
                                csElement.SetElementSize(iElemSizeHeight + iMoveY, iElemSizeWidth);
                            }
                            bResizeSet = true;
                        }
                    }
                    else
                    {
                        if (iMoveY > 0)
                        {
                            if (1 < (iElemSizeHeight - iMoveY))
                            {
                                iCenter = iElemY - iElemSizeHeight / 2;
                                if (iCenter != iElemY - (iElemSizeHeight - iMoveY) / 2)
                                {
                                    csElement.SetPosition(iElemX, iCenter + (iElemSizeHeight - iMoveY) / 2);
                                }
                                if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                                {
                                    csElement.SetElementSize(iElemSizeWidth, iElemSizeHeight - iMoveY);
                                }
                                else
                                {
                                    csElement.SetElementSize(iElemSizeHeight - iMoveY, iElemSizeWidth);
                                }
                                bResizeSet = true;
                            }
                        }
                        else if (iMoveY < 0)
                        {
                            iCenter = iElemY - iElemSizeHeight / 2;
                            if (iCenter != iElemY - (iElemSizeHeight - iMoveY) / 2)
                            {
                                csElement.SetPosition(iElemX, iCenter + (iElemSizeHeight - iMoveY) / 2);
                            }
                            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                            {
                                csElement.SetElementSize(iElemSizeWidth, iElemSizeHeight - iMoveY);
                            }
                            else
                            {
                                csElement.SetElementSize(iElemSizeHeight - iMoveY, iElemSizeWidth);
                            }
                            bResizeSet = true;
                        }
                    }
                    break;
                }
            }
            // csElement is non-null whenever bResizeSet is true, because the flag is only set
            // inside the matching branch.
            if (bResizeSet == true)
            {
                ReSetPortPosition(csElement);
            }
        }
        //ポートの再配置を行う
        public void ReSetPortPosition(McGraphicsElement csElement)
        {
            // Spreads the ports of csElement along the element's sides. Each port's angle picks
            // its side: HYM_DRAW_ANGLE_0 and _180 groups are ordered by X, _90 and _270 groups by
            // Y, and ports with any other angle are not touched. PortPotisionShift computes each
            // slot from the element position, the oriented size, the side angle, the port count on
            // that side and the slot index.
            long iElemX = 0;
            long iElemY = 0;
            long iElemPortX;
            long iElemPortY;
            long iElemBasicSizeX = 0;
            long iElemBasicSizeY = 0;
            long iElemSizeHeight = 0;
            long iElemSizeWidth = 0;
            long iPortCount;
            long iTemMax;

            int iPosition = 0;
            double dTemRotate;
            double dElmTemRotate;
            McGraphicsElement TemElmInterface = null;

            // Each side has an element list and a key list kept in step: the same index in both
            // refers to the same port and its original coordinate.
            List<McGraphicsElement> csTempSaveTopSurface = new List<McGraphicsElement>();
            List<McGraphicsElement> csTempSaveLeftSurface = new List<McGraphicsElement>();
            List<McGraphicsElement> csTempSaveBottomSurface = new List<McGraphicsElement>();
            List<McGraphicsElement> csTempSaveRightSurface = new List<McGraphicsElement>();

            List<long> lTempPortPosBaseTop = new List<long>();
            List<long> lTempPortPosBaseLeft = new List<long>();
            List<long> lTempPortPosBaseBottom = new List<long>();
            List<long> lTempPortPosBaseRight = new List<long>();

            //各ポートの配置面を判別し、
            csElement.GetPosition(ref iElemX, ref iElemY);
            // The element's angle is used only to orient its size; each port's own angle chooses
            // its side.
            dElmTemRotate = csElement.GetRotate();
            if (dElmTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dElmTemRotate == McDefine.HYM_DRAW_ANGLE_180)
            {
                csElement.GetElementSize(ref iElemSizeWidth, ref iElemSizeHeight);
            }
            else
            {
                csElement.GetElementSize(ref iElemSizeHeight, ref iElemSizeWidth);
            }
            iPortCount = csElement.GetPortCount();
            for (int j = 0; j < iPortCount; j++)
            {
                TemElmInterface = csElement.GetPort(j);
                dTemRotate = TemElmInterface.GetRotate();
                TemElmInterface.GetElementSize(ref iElemBasicSizeX, ref iElemBasicSizeY);

                iElemPortX = 0L;
                iElemPortY = 0L;
                // The position is read before this port's side has been rewritten to include it,
                // so the sort key is the coordinate the port had when the call began. Keys stored
                // earlier are not updated when their ports are moved.
                TemElmInterface.GetPosition(ref iElemPortX, ref iElemPortY);
                if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0)
                {
                    // Linear insertion: the port goes before the first stored key larger than its
                    // own, so equal coordinates keep GetPort order. Example: keys 10 and 30 with a
                    // new port at 20 give index 1.
                    iPosition = 0;
                    //配列に配置
                    for (iPosition = 0; iPosition < lTempPortPosBaseTop.Count; iPosition++)
                    {
                        if (iElemPortX < lTempPortPosBaseTop[iPosition])
                        {
                            break;
                        }
                    }
                    lTempPortPosBaseTop.Insert(iPosition, iElemPortX);
                    csTempSaveTopSurface.Insert(iPosition, TemElmInterface);
                    //Port数分繰りかえしてをポート位置を再算出
                    iTemMax = csTempSaveTopSurface.Count;
                    // The whole side is laid out again after every insertion with the new count,
                    // overwriting earlier results. Only the pass after the last port of that side
                    // decides the final slots, and each pass uses the basic height of the port
                    // just read.
                    for (int iTem = 0; iTem < iTemMax; iTem++)
                    {
                        McViewTransFormer.PortPotisionShift(iElemX, iElemY, iElemSizeWidth, iElemSizeHeight, dTemRotate, iElemBasicSizeY, iTemMax, iTem,
                                                            ref iElemPortX, ref iElemPortY);
                        csTempSaveTopSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                    }
                }
                else if (dTemRotate == McDefine.HYM_DRAW_ANGLE_90)
                {
                    // On the HYM_DRAW_ANGLE_90 and HYM_DRAW_ANGLE_270 sides, ports are ordered by
                    // Y instead of X.
                    iPosition = 0;
                    //配列に配置
                    for (iPosition = 0; iPosition < lTempPortPosBaseLeft.Count; iPosition++)
                    {
                        if (iElemPortY < lTempPortPosBaseLeft[iPosition])
                        {
                            break;
                        }
                    }
                    lTempPortPosBaseLeft.Insert(iPosition, iElemPortY);
                    csTempSaveLeftSurface.Insert(iPosition, TemElmInterface);
                    //Port数分繰りかえして
                    //ポート位置を再算出
                    iTemMax = csTempSaveLeftSurface.Count;
                    for (int iTem = 0; iTem < iTemMax; iTem++)
                    {
                        McViewTransFormer.PortPotisionShift(iElemX, iElemY, iElemSizeWidth, iElemSizeHeight, dTemRotate, iElemBasicSizeY, iTemMax, iTem,
                                                            ref iElemPortX, ref iElemPortY);
                        csTempSaveLeftSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                    }
                }
                else if (dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
                {
                    iPosition = 0;
                    //配列に配置
                    for (iPosition = 0; iPosition < lTempPortPosBaseBottom.Count; iPosition++)
                    {
                        if (iElemPortX < lTempPortPosBaseBottom[iPosition])
                        {
                            break;
                        }
                    }
                    lTempPortPosBaseBottom.Insert(iPosition, iElemPortX);
                    csTempSaveBottomSurface.Insert(iPosition, TemElmInterface);
                    //Port数分繰りかえしてをポート位置を再算出
                    iTemMax = csTempSaveBottomSurface.Count;
                    for (int iTem = 0; iTem < iTemMax; iTem++)
                    {
                        McViewTransFormer.PortPotisionShift(iElemX, iElemY, iElemSizeWidth, iElemSizeHeight, dTemRotate, iElemBasicSizeY, iTemMax, iTem,
                                                            ref iElemPortX, ref iElemPortY);
                        csTempSaveBottomSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                    }
                }
                else if (dTemRotate == McDefine.HYM_DRAW_ANGLE_270)
                {
                    iPosition = 0;
                    //配列に配置
                    for (iPosition = 0; iPosition < lTempPortPosBaseRight.Count; iPosition++)
                    {
                        if (iElemPortY < lTempPortPosBaseRight[iPosition])
                        {
                            break;
                        }
                    }
                    lTempPortPosBaseRight.Insert(iPosition, iElemPortY);
                    csTempSaveRightSurface.Insert(iPosition, TemElmInterface);
                    //Port数分繰りかえして
                    //ポート位置を再算出
                    iTemMax = csTempSaveRightSurface.Count;
                    for (int iTem = 0; iTem < iTemMax; iTem++)
                    {
                        McViewTransFormer.PortPotisionShift(iElemX, iElemY, iElemSizeWidth, iElemSizeHeight, dTemRotate, iElemBasicSizeY, iTemMax, iTem,
                                                            ref iElemPortX, ref iElemPortY);
                        csTempSaveRightSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                    }
                }
            }
        }
        //Portを追加した際のポートの再配置を行う
        private void ReSetPortPosition(McGraphicsElement csElement, McGraphicsElement csAddPort)
        {
            // Re-lays out only the side that the added port csAddPort sits on, chosen by its
            // angle. The added port is not sorted by its own coordinate. Its slot depends on where
            // the element owning the other of its two port IDs lies, relative to csElement's
            // position.
            long lElemX = 0;
            long lElemY = 0;
            long iElemPortX;
            long iElemPortY;
            long iElemBasicSizeX = 0;
            long iElemBasicSizeY = 0;
            long iElemSizeHeight = 0;
            long iElemSizeWidth = 0;
            long iChickPointX;
            long iChickPointY;
            long iPortCount;
            long iTemMax;

            int iPosition = 0;
            double dTemRotate;
            double dTemRotateAddPort;
            McGraphicsElement TemElmInterface = null;

            List<McGraphicsElement> csTempSaveSurface = new List<McGraphicsElement>();
            List<long> lTempPortPosBase = new List<long>();
            long lBeforeDir;

            HySIdentifier iPortId1 = null;
            HySIdentifier iPortId2 = null;
            HySIdentifier iPortUseID = null;
            csElement.GetPosition(ref lElemX, ref lElemY);
            dTemRotate = csElement.GetRotate();
            if (dTemRotate == McDefine.HYM_DRAW_ANGLE_0 || dTemRotate == McDefine.HYM_DRAW_ANGLE_180)
            {
                csElement.GetElementSize(ref iElemSizeWidth, ref iElemSizeHeight);
            }
            else
            {
                csElement.GetElementSize(ref iElemSizeHeight, ref iElemSizeWidth);
            }

            dTemRotateAddPort = csAddPort.GetRotate();
            csAddPort.GetPortID(ref iPortId1, ref iPortId2);
            // Uses whichever of the two IDs differs from the added port's own ID; if neither
            // matches, the first is used.
            if (iPortId1.Equals(csAddPort.GetID()))
            {
                iPortUseID = iPortId2;
            }
            else
            {
                iPortUseID = iPortId1;
            }

            // If no element in m_csElmList has a port with that ID, the check point stays at (0,
            // 0).
            iChickPointX = 0;
            iChickPointY = 0;
            for (int i = 0; i < m_csElmList.Count; i++)
            {
                if (m_csElmList[i].GetPort(iPortUseID) != null)
                {
                    m_csElmList[i].GetPosition(ref iChickPointX, ref iChickPointY);
                    break;
                }
            }

            iPortCount = csElement.GetPortCount();
            for (int j = 0; j < iPortCount; j++)
            {
                TemElmInterface = csElement.GetPort(j);
                // Only ports with exactly the added port's angle take part, so ports on other
                // sides keep their positions.
                if (dTemRotateAddPort == TemElmInterface.GetRotate())
                {
                    TemElmInterface.GetElementSize(ref iElemBasicSizeX, ref iElemBasicSizeY);

                    iElemPortX = 0L;
                    iElemPortY = 0L;
                    TemElmInterface.GetPosition(ref iElemPortX, ref iElemPortY);
                    if (dTemRotateAddPort == McDefine.HYM_DRAW_ANGLE_0)
                    {
                        // The added port is appended when the found element lies at greater X than
                        // csElement's position, and goes to index 0 otherwise. Example: element X
                        // 100 and found X 300 give lBeforeDir 200, so it is appended. Ports read
                        // later are still sorted against its recorded X, so they may land on
                        // either side of it.
                        iPosition = 0;
                        //配列に配置
                        if (TemElmInterface.Equal(csAddPort.GetID()))
                        {
                            lBeforeDir = iChickPointX - lElemX;
                            if (lBeforeDir > 0)
                            {
                                iPosition = lTempPortPosBase.Count;
                            }
                        }
                        else
                        {
                            for (iPosition = 0; iPosition < lTempPortPosBase.Count; iPosition++)
                            {
                                if (iElemPortX < lTempPortPosBase[iPosition])
                                {
                                    break;
                                }
                            }
                        }

                        lTempPortPosBase.Insert(iPosition, iElemPortX);
                        csTempSaveSurface.Insert(iPosition, TemElmInterface);
                        //Port数分繰りかえしてをポート位置を再算出
                        iTemMax = csTempSaveSurface.Count;
                        // Same full relayout after each insertion as in the public overload, with
                        // the added port's angle as the side.
                        for (int iTem = 0; iTem < iTemMax; iTem++)
                        {
                            McViewTransFormer.PortPotisionShift(lElemX, lElemY, iElemSizeWidth, iElemSizeHeight, dTemRotateAddPort, iElemBasicSizeY, iTemMax, iTem,
                                                                ref iElemPortX, ref iElemPortY);
                            csTempSaveSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                        }
                    }
                    else if (dTemRotateAddPort == McDefine.HYM_DRAW_ANGLE_90)
                    {
                        // On this side the same first-or-last choice compares Y: a found element
                        // at greater Y than csElement's position puts the added port last.
                        iPosition = 0;
                        //配列に配置
                        if (TemElmInterface.Equal(csAddPort.GetID()))
                        {
                            lBeforeDir = iChickPointY - lElemY;
                            if (lBeforeDir > 0)
                            {
                                iPosition = lTempPortPosBase.Count;
                            }
                        }
                        else
                        {
                            for (iPosition = 0; iPosition < lTempPortPosBase.Count; iPosition++)
                            {
                                if (iElemPortY < lTempPortPosBase[iPosition])
                                {
                                    break;
                                }
                            }
                        }
                        lTempPortPosBase.Insert(iPosition, iElemPortY);
                        csTempSaveSurface.Insert(iPosition, TemElmInterface);
                        //Port数分繰りかえして
                        //ポート位置を再算出
                        iTemMax = csTempSaveSurface.Count;
                        for (int iTem = 0; iTem < iTemMax; iTem++)
                        {
                            McViewTransFormer.PortPotisionShift(lElemX, lElemY, iElemSizeWidth, iElemSizeHeight, dTemRotateAddPort, iElemBasicSizeY, iTemMax, iTem,
                                                                ref iElemPortX, ref iElemPortY);
                            csTempSaveSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                        }
                    }
                    else if (dTemRotateAddPort == McDefine.HYM_DRAW_ANGLE_180)
                    {
                        iPosition = 0;
                        //配列に配置
                        if (TemElmInterface.Equal(csAddPort.GetID()))
                        {
                            lBeforeDir = iChickPointX - lElemX;
                            if (lBeforeDir > 0)
                            {
                                iPosition = lTempPortPosBase.Count;
                            }
                        }
                        else
                        {
                            for (iPosition = 0; iPosition < lTempPortPosBase.Count; iPosition++)
                            {
                                if (iElemPortX < lTempPortPosBase[iPosition])
                                {
                                    break;
                                }
                            }
                        }
                        lTempPortPosBase.Insert(iPosition, iElemPortX);
                        csTempSaveSurface.Insert(iPosition, TemElmInterface);
                        //Port数分繰りかえしてをポート位置を再算出
                        iTemMax = csTempSaveSurface.Count;
                        for (int iTem = 0; iTem < iTemMax; iTem++)
                        {
                            McViewTransFormer.PortPotisionShift(lElemX, lElemY, iElemSizeWidth, iElemSizeHeight, dTemRotateAddPort, iElemBasicSizeY, iTemMax, iTem,
                                                                ref iElemPortX, ref iElemPortY);
                            csTempSaveSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                        }
                    }
                    else if (dTemRotateAddPort == McDefine.HYM_DRAW_ANGLE_270)
                    {
                        iPosition = 0;
                        //配列に配置
                        if (TemElmInterface.Equal(csAddPort.GetID()))
                        {
                            lBeforeDir = iChickPointY - lElemY;
                            if (lBeforeDir > 0)
                            {
                                iPosition = lTempPortPosBase.Count;
                            }
                        }
                        else
                        {
                            for (iPosition = 0; iPosition < lTempPortPosBase.Count; iPosition++)
                            {
                                if (iElemPortY < lTempPortPosBase[iPosition])
                                {
                                    break;
                                }
                            }
                        }
                        lTempPortPosBase.Insert(iPosition, iElemPortY);
                        csTempSaveSurface.Insert(iPosition, TemElmInterface);
                        //Port数分繰りかえして
                        //ポート位置を再算出
                        iTemMax = csTempSaveSurface.Count;
                        for (int iTem = 0; iTem < iTemMax; iTem++)
                        {
                            McViewTransFormer.PortPotisionShift(lElemX, lElemY, iElemSizeWidth, iElemSizeHeight, dTemRotateAddPort, iElemBasicSizeY, iTemMax, iTem,
                                                                ref iElemPortX, ref iElemPortY);
                            csTempSaveSurface[iTem].SetPosition(iElemPortX, iElemPortY);
                        }
                    }
                }
            }
        }
        //pileup
        public void SetPiledUpTop(ref List<HySIdentifier> csIDList, ref List<Int32> csBeforePositionList, ref List<Int32> csAfterPositionList)
        {
            // Moves the selected elements to the end of m_csElmList in selection order and reports
            // the change. For each selected ID found, csIDList gets the ID and
            // csBeforePositionList its old index; csAfterPositionList then gets the new indices in
            // the same order. The lists are appended to, not cleared. Example: [A, B, C, D] with
            // selection [B, D] gives before 1, 3, order [A, C, B, D] and after 2, 3.
            List<McGraphicsElement> Temp = new List<McGraphicsElement>();
            int n = m_csSelectionList.Count;
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        csIDList.Add(m_csElmList[j].GetID());
                        csBeforePositionList.Add(j);
                    }
                }
            }

            // Pulling matches into Temp in selection order and then appending Temp is what keeps
            // the moved elements in selection order at the end.
            for (int i = 0; i < m_csSelectionList.Count; i++)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        Temp.Add(m_csElmList[j]);
                        m_csElmList.RemoveAt(j);
                    }
                }
            }

            if (Temp.Count > 0)
            {
                for (int i = 0; i < Temp.Count; i++)
                {
                    m_csElmList.Add(Temp[i]);
                }
            }
            // New indices come from a second ID search after the move, in the same selection order
            // as the first, so the three lists line up when each ID appears once.
            for (int i = 0; i < m_csSelectionList.Count; i++)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        csAfterPositionList.Add(j);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected elements to the start of m_csElmList, so the reverse scan in
        /// ElementResizePointCheck reaches them last. It records IDs and old and new indices like
        /// SetPiledUpTop, but walks the selection from last to first, so entries come in reverse
        /// selection order.
        /// </summary>
        public void SetPiledUpBottom(ref List<HySIdentifier> csIDList, ref List<Int32> csBeforePositionList, ref List<Int32> csAfterPositionList)
        {
            List<McGraphicsElement> Temp = new List<McGraphicsElement>();
            int n = m_csSelectionList.Count;

            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        csIDList.Add(m_csElmList[j].GetID());
                        csBeforePositionList.Add(j);
                    }
                }
            }

            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        Temp.Add(m_csElmList[j]);
                        m_csElmList.RemoveAt(j);
                    }
                }
            }

            if (Temp.Count > 0)
            {
                for (int i = 0; i < Temp.Count; i++)
                {
                    // Temp is in reverse selection order, and inserting each item at index 0
                    // reverses it again, so the front ends up in selection order. Example: [A, B,
                    // C, D] with selection [B, D] gives Temp [D, B] and leaves [A, C], then [D, A,
                    // C] and finally [B, D, A, C]. The recorded before indices are 3, 1 and the
                    // after indices 1, 0.
                    m_csElmList.Insert(0, Temp[i]);
                }
            }

            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = 0; j < m_csElmList.Count; j++)
                {
                    if (m_csSelectionList[i].GetID().Equals(m_csElmList[j].GetID()) == true)
                    {
                        csAfterPositionList.Add(j);
                    }
                }
            }
        }



    }
}
