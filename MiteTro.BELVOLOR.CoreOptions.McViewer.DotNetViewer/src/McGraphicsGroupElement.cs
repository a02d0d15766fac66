/*
 * Holds a group of viewer elements in two ordered lists, one for member elements and one for
 * connecting line elements, and lets callers add, fetch by index and remove entries in each.
 * Adding an entry also makes this group its parent, so membership and the parent link are set in
 * one step. GetDispRect builds the group's bounding box from the member list alone. SearchElement
 * and SearchGroupElement walk the tree of nested groups to find an element by identifier.
 * CopyInfUsedByUndoRedoOnly rebuilds both lists by copying each entry, which gives undo/redo a
 * copy of the whole subtree.
 */
using System.Collections.Generic;
using System.Drawing;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.Interface;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
  [System.Serializable()]
  public class McGraphicsGroupElement : McGraphicsElement
  {
    /// <summary>
    /// Member elements in insertion order; the positions used by GetElement and DelElement shift
    /// down after each removal.
    /// </summary>
    protected List<McGraphicsElement> m_csElmList;
    /// <summary>
    /// Line elements, kept apart from members; GetDispRect and SearchGroupElement never look at
    /// this list.
    /// </summary>
    protected List<McGraphicsElement> m_csLineList;

    public McGraphicsGroupElement(SymbolDrawKind eKind)
        : base(eKind, new HySObjectKind())
    {
      // Both lists start empty; the base receives a fresh HySObjectKind.
      m_csElmList = new List<McGraphicsElement>();
      m_csLineList = new List<McGraphicsElement>();

    }


    public long AddElement(McGraphicsElement csElm)
    {
      // Null adds nothing and gives -1; otherwise the group becomes the parent, the element is
      // appended and 0 is returned. Duplicates are not checked, so the same element can be added
      // twice.
      if (csElm == null) return -1;

      csElm.SetParentElm(this);
      m_csElmList.Add(csElm);

      return 0;
    }
    public long GetElmCount()
    { return m_csElmList.Count; }

    public McGraphicsElement GetElement(long lPos)
    {
      McGraphicsElement csElm = null;
      // Out-of-range positions, negative ones included, give null rather than an exception.
      if ((lPos >= 0) && (lPos < GetElmCount()))
        csElm = (McGraphicsElement)m_csElmList[(System.Int32)lPos];

      return csElm;
    }

    public McGraphicsElement DelElement(long lPos)
    {
      McGraphicsElement csElm = null;
      // Removes and returns the element at lPos, or returns null and changes nothing when lPos is
      // out of range; the removed element's parent link is not touched here.
      if ((lPos >= 0) && (lPos < GetElmCount()))
      {
        csElm = (McGraphicsElement)m_csElmList[(System.Int32)lPos];
        m_csElmList.RemoveAt((System.Int32)lPos);
      }

      return csElm;
    }

    /// <summary>
    /// Returns the field itself, so changes made by the caller alter the group directly and skip
    /// the parent setting done in AddElement.
    /// </summary>
    public List<McGraphicsElement> GetGroupElementList()
    { return m_csElmList; }

    ////////////////////////////////////
    public long AddLineElement(McGraphicsElement csLineElm)
    {
      // Same rules as AddElement, applied to the line list.
      if (csLineElm == null) return -1;

      csLineElm.SetParentElm(this);
      m_csLineList.Add(csLineElm);

      return 0;
    }
    public long GetLineElmCount()
    { return m_csLineList.Count; }

    public McGraphicsElement GetLineElement(long lPos)
    {
      McGraphicsElement csElm = null;
      if ((lPos >= 0) && (lPos < GetLineElmCount()))
        csElm = (McGraphicsElement)m_csLineList[(System.Int32)lPos];

      return csElm;
    }

    public McGraphicsElement DelLineElement(long lPos)
    {
      McGraphicsElement csElm = null;
      if ((lPos >= 0) && (lPos < GetLineElmCount()))
      {
        csElm = (McGraphicsElement)m_csLineList[(System.Int32)lPos];
        m_csLineList.RemoveAt((System.Int32)lPos);
      }

      return csElm;
    }

    public List<McGraphicsElement> GetGroupLineElementList()
    { return m_csLineList; }

    ////////////////////////////////////
    public long GetDispRect(ref Point pPointLeftTop, ref Point pPointRightBottom)
    {
      // Stays -1, and both points are left as passed in, when the group has no members; it becomes
      // 0 once a box is computed.
      long? lResult = -1;

      long lWidth = 0;
      long lHeight = 0;
      long lX = 0;
      long lY = 0;

      long lToLeft = 0;
      long lToTop = 0;
      long lToRight = 0;
      long lToBottom = 0;

      McGraphicsElement csElement = null;
      if (((List<McGraphicsElement>)m_csElmList).Count > 0)
      {
        csElement = ((List<McGraphicsElement>)m_csElmList)[0];
        csElement.GetPosition(ref lX, ref lY);

        // Sizes of elements turned by 0 or 180 are used as they are, and any other rotation swaps
        // width and height. Example: an element at (100, 50) of size 40 x 20 spans (80, 40)-(120,
        // 60) unrotated, but (90, 30)-(110, 70) when swapped.
        if ((((McGraphicsElement)csElement).GetRotate() == McDefine.HYM_DRAW_ANGLE_0) || (((McGraphicsElement)csElement).GetRotate() == McDefine.HYM_DRAW_ANGLE_180))
        {
          csElement.GetElementSize(ref lWidth, ref lHeight);
        }
        else
        {
          csElement.GetElementSize(ref lHeight, ref lWidth);
        }

        ////////////////////////////////////////////////////
        //choice recangle of circumscribed.
        lToLeft = lX - (lWidth / 2);
        // The position is treated as the element's centre, and half the size goes each way with
        // integer division, so an odd width of 41 reaches 20 on each side.
        lToTop = lY - (lHeight / 2);
        lToRight = lX + (lWidth / 2);
        lToBottom = lY + (lHeight / 2);

        ////////////////////////////////////////////////////
        for (System.Int32 index = 1; index < ((List<McGraphicsElement>)m_csElmList).Count; index++)
        {
          csElement = ((List<McGraphicsElement>)m_csElmList)[index];
          csElement.GetPosition(ref lX, ref lY);

          if ((((McGraphicsElement)csElement).GetRotate() == McDefine.HYM_DRAW_ANGLE_0) || (((McGraphicsElement)csElement).GetRotate() == McDefine.HYM_DRAW_ANGLE_180))
          {
            csElement.GetElementSize(ref lWidth, ref lHeight);
          }
          else
          {
            csElement.GetElementSize(ref lHeight, ref lWidth);
          }

          ////////////////////////////////////////////////////
          //calculate each recangle of circumscribed.
          if (lToLeft > (lX - lWidth / 2))
            lToLeft = (lX - lWidth / 2);
          // Each bound only moves outward, so the result is the smallest box around all members;
          // lines are not included.
          if (lToTop > (lY - lHeight / 2))
            lToTop = (lY - lHeight / 2);
          if (lToRight < (lX + lWidth / 2))
            lToRight = (lX + lWidth / 2);
          if (lToBottom < (lY + lHeight / 2))
            lToBottom = (lY + lHeight / 2);

        }

        ////////////////////////////////////////////////////
        pPointLeftTop.X = (System.Int32)lToLeft;
        // The long bounds are narrowed to int to fit Point.
        pPointLeftTop.Y = (System.Int32)lToTop;
        pPointRightBottom.X = (System.Int32)lToRight;
        pPointRightBottom.Y = (System.Int32)lToBottom;

        lResult = 0;
      }

      return (System.Int64)lResult;
    }

    /// <summary>
    /// Depth-first search limited to members of kind HYM_PARTS_GROUP or HYM_STRE_GROUP; other
    /// members, lines and this group itself are never matched. A matching group is returned before
    /// its own children are searched, and null means nothing matched.
    /// </summary>
    public McGraphicsElement SearchGroupElement(HySIdentifier csID)
    {
      McGraphicsElement csUDParts = null;
      for (int lCount = 0; lCount < m_csElmList.Count; lCount++)
      {
        if ((m_csElmList[lCount].GetSymbolDrawKind() == SymbolDrawKind.HYM_PARTS_GROUP)
          || (m_csElmList[lCount].GetSymbolDrawKind() == SymbolDrawKind.HYM_STRE_GROUP))
        {
          if (m_csElmList[lCount].Equal(csID))
          {
            csUDParts = (McGraphicsElement)m_csElmList[lCount];
            break;
          }
          else
          {
            // Non-matching groups are searched recursively; the cast requires these two kinds to
            // be McGraphicsGroupElement.
            csUDParts = ((McGraphicsGroupElement)m_csElmList[lCount]).SearchGroupElement(csID);
            if (csUDParts != null) break;
          }
        }
      }
      return csUDParts;
    }


    /// <summary>
    /// Checks in this order: this group, then each member recursively through its own
    /// SearchElement, then this group's lines and ports by direct ID comparison only. The first hit
    /// wins, and null means none.
    /// </summary>
    public override McGraphicsElement SearchElement(HySIdentifier csElementID)
    {
      McGraphicsElement csElement = null;

      if (GetID().Equals(csElementID))
      {
        csElement = this;
      }//end if

      if (csElement == null)
      {
        for (System.Int32 index = 0; index < m_csElmList.Count; index++)
        {
          csElement = m_csElmList[index].SearchElement(csElementID);
          if (csElement != null) break;
        }
      }

      if (csElement == null)
      {
        for (System.Int32 index = 0; index < m_csLineList.Count; index++)
        {
          if (m_csLineList[index].GetID().Equals(csElementID))
          {
            csElement = m_csLineList[index];
            break;
          }

        }
      }
      if (csElement == null)
      {
        for (System.Int32 index = 0; index < m_csPortList.Count; index++)
        {
          if (m_csPortList[index].GetID().Equals(csElementID))
          {
            csElement = m_csPortList[index];
            break;
          }
        }
      }

      return csElement;
    }



    public void SetIDUsedByUndoRedoOnly(HySIdentifier csID)
    {
      // Forwards to the linked viewer element, which must be a McStructGroupElement; nothing
      // happens when there is none.
      if (m_csViewerElm != null)
      {
        ((McStructGroupElement)m_csViewerElm).SetIDUsedByUndoRedoOnly(csID);
      }
    }

    public void SetPortIDUsedByUndoRedoOnly(HySIdentifier csBeforeID, HySIdentifier csAfterID)
    {
      if (m_csViewerElm != null)
      {
        ((McStructGroupElement)m_csViewerElm).SetPortIDUsedByUndoRedoOnly(csBeforeID, csAfterID);
      }
    }


    public override McGraphicsElement CopyInfUsedByUndoRedoOnly(McGraphicsElement csCopyElement)
    {
      // A non-null csCopyElement must be a McGraphicsGroupElement because of the casts below. Each
      // member and line is copied through its own CopyInfUsedByUndoRedoOnly(null), so nested
      // groups are copied recursively. The copies are appended to the lists directly, without
      // SetParentElm.
      if (csCopyElement == null) csCopyElement = new McGraphicsGroupElement(GetSymbolDrawKind());

      base.CopyInfUsedByUndoRedoOnly(csCopyElement);

      for (System.Int32 index = 0; index < m_csElmList.Count; index++)
      {
        ((McGraphicsGroupElement)csCopyElement).m_csElmList.Add(m_csElmList[index].CopyInfUsedByUndoRedoOnly(null));
      }
      for (System.Int32 index = 0; index < m_csLineList.Count; index++)
      {
        ((McGraphicsGroupElement)csCopyElement).m_csLineList.Add(m_csLineList[index].CopyInfUsedByUndoRedoOnly(null));
      }


      return csCopyElement;
    }
  }




}
