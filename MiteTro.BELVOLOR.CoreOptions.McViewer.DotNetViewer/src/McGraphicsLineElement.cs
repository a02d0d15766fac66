/*
 * Represents a connection line between two port elements; its end points are taken from the
 * connected elements and not stored on the line. Each geometric method repeats the same steps:
 * GetPortID gives the start and end IDs and GetPort resolves them. Each end then takes the
 * element's position, or its inner position for the transformer kind checked on that side. Except
 * in DrawCheck, that point then passes through McViewTransFormer.ViewTrans with the display scale.
 * The results feed hit testing, rectangle selection, visibility culling and the drawing of the
 * line, its ID, its name and its selection marks, and every draw method first asks DrawCheck and
 * returns early when the line's box misses the requested area.
 */
using System;
using System.Drawing;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.Interface;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.HYSSOP.CoreImpl.HSData;


namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
  [System.Serializable()]
  public class McGraphicsLineElement : McGraphicsElement
  {
    /// <summary>
    /// The kind is fixed to HYM_LINE.
    /// </summary>
    public McGraphicsLineElement()
        : base(SymbolDrawKind.HYM_LINE, new HySObjectKind())
    {

    }

    public override long AddPort(McGraphicsElement csPort)
    {
      // Appends the port without setting its parent; null gives -1 and adds nothing, otherwise 0
      // is returned.
      if (csPort == null) return -1;

      m_csPortList.Add(csPort);

      return 0;
    }


    /// <summary>
    /// Hit test of a point against the line, with a tolerance of 6 plus half the drawing thickness.
    /// Both port IDs must resolve to elements, since the results are used without null checks.
    /// </summary>
    public bool ElementPositionCheck(int Position_x, int Position_y, long lDispScale, McCustomInfo csCustomInfo)
    {
      bool bResult = false;

      long lFromX = 0;
      long lFromY = 0;

      long lToX = 0;
      long lToY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;


      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      GetPortID(ref csPortSID, ref csPortEID);

      // Ports are looked up again on each call, so the end points always come from the connected
      // elements' current positions.
      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      // Only the start side checks HYM_LIB_KIND_ELM_TRANS and only the end side checks
      // HYM_LIB_KIND_ELM_HTRANS; a matching end uses GetInnerPosition and any other end uses
      // GetPosition.
      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromX, ref lFromY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromX, ref lFromY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToX, ref lToY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToX, ref lToY);
      }

      // Widths are read as well, but only the heights are passed on to ViewTrans, together with
      // kind and rotation, for ordinary ends.
      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);

      //////////////////////////////////////////////////////////////////////////////
      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        // Transformer ends are converted with the scale alone. Source and destination are the same
        // variables, so the raw positions are overwritten in place.
        McViewTransFormer.ViewTrans(lDispScale, lFromX, lFromY, ref lFromX, ref lFromY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromX, lFromY, ref lFromX, ref lFromY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToX, lToY, ref lToX, ref lToY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToX, lToY, ref lToX, ref lToY);
      }



      // Tolerance example: a thickness of 3 gives 6 + 3 / 2 = 7.
      int selectjudge = (6 + csCustomInfo.GetDrawingThickness() / 2);
      // Coarse range check first. The product of the two end offsets is negative when the point
      // lies between the ends on that axis and grows with distance outside them, so a small
      // overshoot up to the tolerance still passes. Example: ends (0, 0)-(10, 0) and point (5, 2)
      // give -5 * 5 = -25 on X and 2 * 2 = 4 on Y, both within 7.
      if (((lFromX - Position_x) * (lToX - Position_x)) <= selectjudge &&
        ((lFromY - Position_y) * (lToY - Position_y)) <= selectjudge)
      {
        double ax = (double)(lToX - lFromX);
        double ay = (double)(lToY - lFromY);
        // Length of the line; the tiny addition keeps the division finite when both ends coincide.
        double d = Math.Sqrt(ax * ax + ay * ay + 0.00000000001);
        double ax2 = ax / d;

        double ay2 = -ay / d;
        double bx = (double)(Position_x - lFromX);
        double by = (double)(Position_y - lFromY);

        // Dot product of the point's offset with the line's unit normal, which is the
        // perpendicular distance from the point to the infinite line through both ends. In the
        // example ax2 = 1 and ay2 = 0, so the distance is |2| = 2, within 7, and the line is hit.
        double a_dotp_b = Math.Abs(ay2 * bx +
          ax2 * by);

        if (a_dotp_b <= selectjudge)
        {
          bResult = true;
        }//end if
      }//end if

      return bResult;
    }

    /// <summary>
    /// True only when the rectangle (iFromX, iFromY)-(iToX, iToY) fully contains both converted end
    /// points. Only the line's ends are reordered below, so the rectangle must already have From no
    /// greater than To.
    /// </summary>
    public override bool SelectedRangeCheck(int iFromX, int iFromY, int iToX, int iToY, long lDispScale)
    {
      bool bResult = false;

      long lFromPosX = 0;
      long lFromPosY = 0;

      long lToPosX = 0;
      long lToPosY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;

      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromPosX, ref lFromPosY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToPosX, ref lToPosY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToPosX, ref lToPosY);
      }

      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);

      ////////////////////////////////////////////////////////////////////////////////
      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lFromPosX, lFromPosY, ref lFromPosX, ref lFromPosY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromPosX, lFromPosY, ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToPosX, lToPosY, ref lToPosX, ref lToPosY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToPosX, lToPosY, ref lToPosX, ref lToPosY);
      }

      // Sorting the ends gives the line's bounding box, so the test does not depend on direction.
      // Example: ends (50, 10) and (20, 40) become box (20, 10)-(50, 40), which the rectangle (0,
      // 0)-(60, 60) selects and (25, 0)-(60, 60) does not.
      if (lFromPosX > lToPosX)
      {
        long lTemp = lFromPosX;
        lFromPosX = lToPosX;
        lToPosX = lTemp;
      }//end if

      if (lFromPosY > lToPosY)
      {
        long lTemp = lFromPosY;
        lFromPosY = lToPosY;
        lToPosY = lTemp;
      }//end if

      if (((long)iFromX <= lFromPosX)
      && ((long)iFromY <= lFromPosY)
      && ((long)iToX >= lToPosX)
      && ((long)iToY >= lToPosY))
      {
        bResult = true;
      }//end if

      return bResult;
    }


    /// <summary>
    /// Culling test used before drawing: true when the line's box overlaps the area (iX, iY,
    /// iWidth, iHeight). Unlike the other methods, the box is built from positions that have not
    /// passed through ViewTrans.
    /// </summary>
    public override bool DrawCheck(int iX, int iY, int iWidth, int iHeight)
    {
      bool bResult = false;

      long lPosX = 0;
      long lPosY = 0;
      long lWidth = 0;
      long lHeight = 0;

      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);


      csConnectElmS.GetElementSize(ref lWidth, ref lHeight);
      // The position is read first and then overwritten by the inner position when the start is
      // HYM_LIB_KIND_ELM_TRANS.
      csConnectElmS.GetPosition(ref lPosX, ref lPosY);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lPosX, ref lPosY);
      }

      long lFromDrawX = lPosX;
      long lFromDrawY = lPosY;



      csConnectElmE.GetElementSize(ref lWidth, ref lHeight);
      csConnectElmE.GetPosition(ref lPosX, ref lPosY);

      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lPosX, ref lPosY);
      }

      long lToDrawX = lPosX;
      long lToDrawY = lPosY;


      if (lFromDrawX > lToDrawX)
      {
        long lTemp = lFromDrawX;
        lFromDrawX = lToDrawX;
        lToDrawX = lTemp;
      }//end if

      if (lFromDrawY > lToDrawY)
      {
        long lTemp = lFromDrawY;
        lFromDrawY = lToDrawY;
        lToDrawY = lTemp;
      }//end if


      // The comparisons are strict, so an area that only touches the box edge does not count.
      // Example: ends (10, 10)-(30, 50) and area (0, 0, 20, 20) give 0 < 30, 0 < 50, 20 > 10 and
      // 20 > 10, so the line is drawn.
      if ((long)iX < lToDrawX
      && (long)iY < lToDrawY
      && (long)(iX + iWidth) > lFromDrawX
      && (long)(iY + iHeight) > lFromDrawY)
      {
        bResult = true;
      }//end if
      return bResult;
    }

    /// <summary>
    /// Draws the line in the color custom info gives for this kind and sub-kind, at the configured
    /// thickness. Converted points go into separate variables and are shifted by iImageX and
    /// iImageY before drawing.
    /// </summary>
    public override void DrawObject(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
         int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
    {
      long lFromPosX = 0;
      long lFromPosY = 0;

      long lToPosX = 0;
      long lToPosY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;



      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;


      // When the box misses the area, nothing is drawn and no ports are looked up.
      if (DrawCheck(iX, iY, iWidth, iHeight) == false)
      {
        return;
      }

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromPosX, ref lFromPosY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToPosX, ref lToPosY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToPosX, ref lToPosY);
      }

      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);


      long lTransFormedFromX = 0;
      long lTransFormedFromY = 0;

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }

      long lTransFormedToX = 0;
      long lTransFormedToY = 0;

      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }


      //////////////////////////////////////////////////////////////////////////////////
      bool bFlag = false;
      // The flag depends only on whether the library ID has any text, and it is passed on to the
      // color lookup.
      if (GetModelInfo().GetLibraryID().ToString() != "")
      {
        bFlag = true;
      }
      SymbolDrawKind enumType = GetSymbolDrawKind();
      HySObjectKind enumSubType = GetDrawSubKind();
      int colWork = csCustomInfo.GetDrawingColor(enumType, enumSubType, bFlag, false);
      // The pen is disposed after drawing; m_csDrawObject must be a McLineSymbolDraw for the call
      // below.
      Pen penWork = new Pen(ColorTranslator.FromWin32(colWork), (float)csCustomInfo.GetDrawingThickness());

      ((McLineSymbolDraw)m_csDrawObject).DrawObject(csGraphics,
          lTransFormedFromX - iImageX,
          lTransFormedFromY - iImageY,
          lTransFormedToX - iImageX,
          lTransFormedToY - iImageY, 
          penWork);

      penWork.Dispose();
    }


    /// <summary>
    /// Draws the line's ID near the midpoint of its converted ends, in the ID color from custom
    /// info.
    /// </summary>
    public override void DrawObjectID(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
         int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bIDMode)
    {
      long lFromPosX = 0;
      long lFromPosY = 0;

      long lToPosX = 0;
      long lToPosY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;



      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      if (DrawCheck(iX, iY, iWidth, iHeight) == false)
      {
        return;
      }

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromPosX, ref lFromPosY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToPosX, ref lToPosY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToPosX, ref lToPosY);
      }

      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);


      long lTransFormedFromX = 0;
      long lTransFormedFromY = 0;

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }

      long lTransFormedToX = 0;
      long lTransFormedToY = 0;

      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }


      HySString csWork = (HySString)GetID().GetString();


      // In short mode the ID is cut before its first '-', or, when there is no '-', to
      // USER_MAKE_ID_SHORT_LENGTH characters; with bIDMode set the full ID is shown. Example:
      // "AB12-3" becomes "AB12".
      if (!bIDMode)
      {
        if (csWork.ToString().IndexOf('-') != -1)
        {
          csWork = new HySString(csWork.ToString().Substring(0, (System.Int32)csWork.ToString().IndexOf('-')));
        }
        else
        {
          if (csWork.ToString().Length > USER_MAKE_ID_SHORT_LENGTH)
          {
            csWork = new HySString(csWork.ToString().Substring(0, (System.Int32)USER_MAKE_ID_SHORT_LENGTH));
          }//end if
        }//end if
      }//end if

      // Moves the text left in proportion to its length, and 10 units up. Example: a 4-character
      // label gives -(4 / 2) * 4 - 4 = -12; integer division makes a 5-character label give the
      // same -12.
      int iPosX = (-(csWork.ToString().Length / 2) * 4) - 4;
      int iPosY = -10;

      // Font and brush are created on each call and disposed once the text is drawn.
      Font fontIDDraw = new Font("ＭＳ ゴシック", 9);
      Brush brushIDDraw = new SolidBrush(ColorTranslator.FromWin32((int)csCustomInfo.GetIDDrawingColor()));

      csGraphics.DrawString(csWork.ToString(), fontIDDraw, brushIDDraw,
          ((lTransFormedFromX + lTransFormedToX) / 2) + iPosX - iImageX,
          ((lTransFormedFromY + lTransFormedToY) / 2) + iPosY - iImageY);
      fontIDDraw.Dispose();
      brushIDDraw.Dispose();
    }


    /// <summary>
    /// Draws the element name, or the ID when the name is null or empty, starting 20 units left of
    /// the midpoint of the converted ends.
    /// </summary>
    public override void DrawObjectName(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
        int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
    {
      long lFromPosX = 0;
      long lFromPosY = 0;

      long lToPosX = 0;
      long lToPosY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;



      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      if (DrawCheck(iX, iY, iWidth, iHeight) == false)
      {
        return;
      }

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromPosX, ref lFromPosY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToPosX, ref lToPosY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToPosX, ref lToPosY);
      }

      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);


      long lTransFormedFromX = 0;
      long lTransFormedFromY = 0;

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }

      long lTransFormedToX = 0;
      long lTransFormedToY = 0;

      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }

      HySString csWork = (HySString)GetID().GetString();


      if ((GetElementName()!=null)
       &&(GetElementName().GetLength()!=0))
      {
        csWork = GetElementName();
      }

      int iPosX = -20;
      int iPosY = 0;

      Font fontSName = new Font("ＭＳ ゴシック", 9);
      Brush brushSName = new SolidBrush(ColorTranslator.FromWin32((int)csCustomInfo.GetNameDrawingColor()));

      csGraphics.DrawString(csWork.ToString(), fontSName, brushSName,
          ((lTransFormedFromX + lTransFormedToX) / 2) + iPosX - iImageX,
          ((lTransFormedFromY + lTransFormedToY) / 2) + iPosY - iImageY);
      fontSName.Dispose();
      brushSName.Dispose();
    }

    public override void SelectDraw(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
      int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
    {
      long lFromPosX = 0;
      long lFromPosY = 0;

      long lToPosX = 0;
      long lToPosY = 0;


      long lSWidth = 0;
      long lSHeight = 0;

      long lEWidth = 0;
      long lEHeight = 0;



      HySIdentifier csPortSID = null;
      HySIdentifier csPortEID = null;

      McGraphicsElement csConnectElmS = null;
      McGraphicsElement csConnectElmE = null;

      if (DrawCheck(iX, iY, iWidth, iHeight) == false)
      {
        return;
      }

      GetPortID(ref csPortSID, ref csPortEID);

      csConnectElmS = this.GetPort(csPortSID);
      csConnectElmE = this.GetPort(csPortEID);

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        ((McGraphicsTransElement)csConnectElmS).GetInnerPosition(ref lFromPosX, ref lFromPosY);
      }
      else
      {
        csConnectElmS.GetPosition(ref lFromPosX, ref lFromPosY);
      }


      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        ((McGraphicsTransElement)csConnectElmE).GetInnerPosition(ref lToPosX, ref lToPosY);
      }
      else
      {
        csConnectElmE.GetPosition(ref lToPosX, ref lToPosY);
      }

      csConnectElmS.GetElementSize(ref lSWidth, ref lSHeight);
      csConnectElmE.GetElementSize(ref lEWidth, ref lEHeight);


      long lTransFormedFromX = 0;
      long lTransFormedFromY = 0;

      if (csConnectElmS.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_TRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmS.GetSymbolDrawKind(), lSHeight, csConnectElmS.GetRotate(), lDispScale, lFromPosX, lFromPosY, ref lTransFormedFromX, ref lTransFormedFromY);
      }

      long lTransFormedToX = 0;
      long lTransFormedToY = 0;

      if (csConnectElmE.GetSymbolDrawKind() == SymbolDrawKind.HYM_LIB_KIND_ELM_HTRANS)
      {
        McViewTransFormer.ViewTrans(lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }
      else
      {
        McViewTransFormer.ViewTrans(csConnectElmE.GetSymbolDrawKind(), lEHeight, csConnectElmE.GetRotate(), lDispScale, lToPosX, lToPosY, ref lTransFormedToX, ref lTransFormedToY);
      }

      bool bFlag = false;
      if (GetModelInfo().GetLibraryID().ToString() != "")
      {
        bFlag = true;
      }
      // The selection color also depends on the library-ID flag; the pen width stays 1 whatever
      // the drawing thickness.
      Color colWork = ColorTranslator.FromWin32((int)csCustomInfo.GetSelectDrawingColor(bFlag));
      Pen penDraw = new Pen(colWork, (float)1.0);


      // From here the From/To variables hold the converted points shifted by the image offset, and
      // the outline is drawn from them.
      lFromPosX = lTransFormedFromX - iImageX;
      lFromPosY = lTransFormedFromY - iImageY;

      lToPosX = lTransFormedToX - iImageX;
      lToPosY = lTransFormedToY - iImageY;

      // The offset is half the drawing thickness, at least 1: a thickness of 1 gives 0, which is
      // raised to 1, and a thickness of 5 gives 2.
      int iSelectRange = csCustomInfo.GetDrawingThickness() / 2;
      if (iSelectRange == 0)
      {
        iSelectRange = 1;
      }


      // The offset direction follows the slope so that the pair lies on either side of the line.
      // Ends that change the same way on both axes shift by (+r, -r) and (-r, +r); ends that
      // change in opposite ways shift by (-r, -r) and (+r, +r). Horizontal lines shift by ±r in Y
      // and vertical lines by ±r in X. Example: (0, 0)-(10, 10) with r = 1 gives (1, -1)-(11, 9)
      // and (-1, 1)-(9, 11).
      if (lFromPosX > lToPosX)
      {
        if (lFromPosY > lToPosY)
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX + iSelectRange, lFromPosY - iSelectRange,
              lToPosX + iSelectRange, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX - iSelectRange, lFromPosY + iSelectRange,
              lToPosX - iSelectRange, lToPosY + iSelectRange);
        }
        else if (lFromPosY < lToPosY)
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX - iSelectRange, lFromPosY - iSelectRange,
              lToPosX - iSelectRange, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX + iSelectRange, lFromPosY + iSelectRange,
              lToPosX + iSelectRange, lToPosY + iSelectRange);
        }
        else
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX, lFromPosY - iSelectRange,
              lToPosX, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX, lFromPosY + iSelectRange,
              lToPosX, lToPosY + iSelectRange);
        }
      }//end if
      else if (lFromPosX < lToPosX)
      {
        if (lFromPosY < lToPosY)
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX + iSelectRange, lFromPosY - iSelectRange,
              lToPosX + iSelectRange, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX - iSelectRange, lFromPosY + iSelectRange,
              lToPosX - iSelectRange, lToPosY + iSelectRange);
        }
        else if (lFromPosY > lToPosY)
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX - iSelectRange, lFromPosY - iSelectRange,
              lToPosX - iSelectRange, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX + iSelectRange, lFromPosY + iSelectRange,
              lToPosX + iSelectRange, lToPosY + iSelectRange);
        }
        else
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX, lFromPosY - iSelectRange,
              lToPosX, lToPosY - iSelectRange);

          csGraphics.DrawLine(penDraw,
              lFromPosX, lFromPosY + iSelectRange,
              lToPosX, lToPosY + iSelectRange);
        }
      }
      else
      {
        if (lFromPosY != lToPosY)
        {
          csGraphics.DrawLine(penDraw,
              lFromPosX - iSelectRange, lFromPosY,
              lToPosX - iSelectRange, lToPosY);

          csGraphics.DrawLine(penDraw,
              lFromPosX + iSelectRange, lFromPosY,
              lToPosX + iSelectRange, lToPosY);

        }//end if
        else
        {
          // Both ends coincide here, so the zero-length line is drawn at the point itself with no
          // offset.
          csGraphics.DrawLine(penDraw, (float)lFromPosX, (float)lFromPosY, (float)lToPosX, (float)lToPosY);
          csGraphics.DrawLine(penDraw, (float)lFromPosX, (float)lFromPosY, (float)lToPosX, (float)lToPosY);
        }

      }

      penDraw.Dispose();
    }


    public override McGraphicsElement CopyInfUsedByUndoRedoOnly(McGraphicsElement csCopyElement)
    {
      // A null argument creates a new line. Everything copied comes from the base, since this
      // class declares no fields of its own.
      if (csCopyElement == null) csCopyElement = new McGraphicsLineElement();

      base.CopyInfUsedByUndoRedoOnly(csCopyElement);




      return csCopyElement;
    }

  }
}
