/*
 * Static coordinate helpers for the layout viewer. They convert between base layout coordinates
 * and display coordinates using a percentage scale, where display equals base times scale divided
 * by 100. They also place port symbols just outside an edge of their parent element according to
 * its rotation, turn points about a center in 90-degree steps, and find the extents of a set of
 * elements. No state is shared: every method is static and returns its results through ref
 * parameters. Rotations are matched by exact comparison against the four McDefine angle constants,
 * and any other angle leaves the outputs as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Holds only static helpers; the inherited HySRoot base is the only reason to create an
    /// instance.
    /// </summary>
    public class McViewTransFormer : HySRoot
    {
        public McViewTransFormer()
        {
        }

        static public void ViewTrans(
			long lDispScale,
			long lBaseX,
			long lBaseY,
			ref long lDispX,
			ref long lDispY
		)
        {
			// Multiplies before dividing, so fractional percentages survive until the end: base 7
			// at scale 150 gives 1050 / 100 = 10, with the remainder truncated toward zero.
			lDispX = lBaseX * lDispScale / 100;
			lDispY = lBaseY * lDispScale / 100;
        }

		/// <summary>
		/// 表示用にレイアウトに配置した図形群をScaleを用いて描画位置に変換する処理
		/// </summary>
		static public void ViewTrans(
			McDefine.SymbolDrawKind SymbolDrawKind,
			long lHeight,
			double dRotate,
			long lDispScale,
			long lBaseX,
			long lBaseY,
			ref long lDispX,
			ref long lDispY
		)
        {
			// Only the four name-label kinds get an offset from their anchor; every other kind
			// uses the plain scaling of the first overload.
			if(SymbolDrawKind != McDefine.SymbolDrawKind.JOB_NAME && SymbolDrawKind != McDefine.SymbolDrawKind.PROCESS_NAME &&
										SymbolDrawKind != McDefine.SymbolDrawKind.PROJECT_NAME && SymbolDrawKind != McDefine.SymbolDrawKind.INPUT_OUTPUT_NAME)
			{
				ViewTrans(lDispScale, lBaseX, lBaseY, ref lDispX, ref lDispY);
				return;
			}
			// The offset is half the scaled height plus a scaled 2-unit gap, minus the same
			// amounts unscaled, with int casts truncating at each step. For height 20 at scale
			// 200: 20*200/100/2 = 20, plus 2*200/100 = 4, minus 10, minus 2, which gives 12. At
			// scale 100 the terms cancel to 0, so a label keeps its base offset.
			long lHeightHalfSize = (int)lHeight * (int)lDispScale / 100 / 2 +
				2 * (int)lDispScale / 100- (int)lHeight / 2 - 2;

			// The offset is applied along the axis the label faces: down at 0, left at 90, up at
			// 180 and right at 270. Only the perpendicular coordinate moves.
			if (dRotate == McDefine.HYM_DRAW_ANGLE_0)
			{
				lDispX = lBaseX * lDispScale / 100;
				lDispY = lBaseY * lDispScale / 100 + (long)lHeightHalfSize;
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_90)
			{
				lDispX = lBaseX * lDispScale / 100 - (long)lHeightHalfSize;
				lDispY = lBaseY * lDispScale / 100;
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_180)
			{
				lDispX = lBaseX * lDispScale / 100;
				lDispY = lBaseY * lDispScale / 100 - lHeightHalfSize;
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_270)
			{
				lDispX = lBaseX * lDispScale / 100 + lHeightHalfSize;
				lDispY = lBaseY * lDispScale / 100;
				return;
			}
		}

		/// <summary>
		/// 表示用にレイアウトに配置したポート図形をScaleを用いて描画位置に変換する処理
		/// </summary>
		static public void PortPotisionShift(
			long lParentX, 
			long lParentY, 
			long lParentWidth, 
			long lParentHeight, 
			double dRotate, 
			long lPortHeight,
			long lTotalPort,
			int iPortNo,
			ref long lPortX, 
			ref long lPortY
		)
		{
			// Ports are spread evenly by splitting the parent edge into lTotalPort + 1 slots and
			// placing 0-based port iPortNo at slot iPortNo + 1. For width 100 with 3 ports, port 0
			// sits 100/4*1 = 25 in from the left end. The port center stands half its height plus
			// 2 outside the edge: above at 0, right at 90, below at 180 and left at 270.
			if (dRotate == McDefine.HYM_DRAW_ANGLE_0)
			{
				lPortX = lParentX - lParentWidth / 2 + lParentWidth / (lTotalPort + 1) * (iPortNo + 1);
				lPortY = lParentY - lParentHeight / 2 - lPortHeight / 2 - 2;
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_90)
			{
				lPortX = lParentX + lParentWidth / 2 + lPortHeight / 2 + 2;
				lPortY = lParentY - lParentHeight / 2 + lParentHeight / (lTotalPort + 1) * (iPortNo + 1);
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_180)
			{
				lPortX = lParentX - lParentWidth / 2 + lParentWidth / (lTotalPort + 1) * (iPortNo + 1);
				lPortY = lParentY + lParentHeight / 2 + lPortHeight / 2 + 2;
				return;
			}
			if (dRotate == McDefine.HYM_DRAW_ANGLE_270)
			{
				lPortX = lParentX - lParentWidth / 2 - lPortHeight / 2 - 2;
				lPortY = lParentY - lParentHeight / 2 + lParentHeight / (lTotalPort + 1) * (iPortNo + 1);
				return;
			}
		}

		/// <summary>
		/// Scaleを用いて基準座標に変換する処理を担当する
		/// </summary>
		static public void BaseTrans(
			long lDispScale,
			long lDispX,
			long lDispY,
			ref long lBaseX,
			ref long lBaseY
		)
		{
			// Inverse of the plain ViewTrans, also in integer math, so a round trip can drift:
			// display 10 at scale 150 gives 1000 / 150 = 6, not 7. A scale of 0 throws
			// DivideByZeroException.
			lBaseX = lDispX * 100 / lDispScale;
			lBaseY = lDispY * 100 / lDispScale;
		}

		/// <summary>
		/// レイアウト図の再描画後に、図形サイズを逆算するときの処理を担当する
		/// </summary>
		static public void SizeTrans(
			long lDispScale,
			McDefine.SymbolDrawKind SymbolDrawKind,
			ref int iWidth,
			ref int iHeight
		)
		{
			// JOB_NAME and PROCESS_NAME sizes are left unscaled. This is a narrower set than the
			// four label kinds that ViewTrans offsets.
			if(McDefine.SymbolDrawKind.JOB_NAME != SymbolDrawKind && 
			   McDefine.SymbolDrawKind.PROCESS_NAME != SymbolDrawKind)
			{
				iWidth = iWidth * (int)lDispScale / 100;
				iHeight = iHeight * (int)lDispScale / 100;
			}
		}


		/// <summary>
		/// 図形回転時の、ポート座標の計算
		/// 
		/// 元のポートの座標から、角度に応じて90度回転を繰り返して座標を確定させる
		/// 回転は元の図形座標を基準に回転させる
		/// </summary>
		static public void ViewRotateTrans(
			double dRotate,
			long lParentX, long lParentY,
			ref long lPortX, ref long lPortY
		)
		{
			// Each call makes a single quarter turn: clockwise for any positive angle, and
			// counterclockwise for zero or a negative angle, whatever the size.
			if (dRotate > 0)
				RotationClockwise90(lParentX, lParentY, ref lPortX, ref lPortY);
			else
				RotationCounterclockwise90(lParentX, lParentY, ref lPortX, ref lPortY);
		}

		static public void RotationClockwise90(
			long lElmX, long lElmY,
			ref long lPortX, ref long lPortY
		)
        {
			// Works on the offset from the pivot, so the turn is about the element, not the
			// origin.
			long Xmove = lPortX - lElmX;
			long Ymove = lPortY - lElmY;

			// The offset (dx, dy) becomes (-dy, dx). With the pivot at (0,0), a port at (10,0)
			// moves to (0,10), from the right side to below, which is clockwise when Y grows
			// downward.
			lPortX = -Ymove + lElmX;    
			lPortY = Xmove + lElmY;     
		}

		static public void RotationCounterclockwise90(
			long lElmX, long lElmY,
			ref long lPortX, ref long lPortY
		)
        {
			long Xmove = lPortX - lElmX;
			long Ymove = lPortY - lElmY;

			// The offset (dx, dy) becomes (dy, -dx), the exact inverse of RotationClockwise90:
			// (10,0) moves to (0,-10).
			lPortX = Ymove + lElmX; 
			lPortY = -Xmove + lElmY;
		}

		/// <summary>
		/// ポートを連結する際に、ポート図形をくっつける方向に移動させる处理
		/// </summary>
		/// <param name="iPointX">ポート位置変更先X座標</param>
		/// <param name="iPointY">ポート位置変更先Y座標</param>
		/// <param name="lParentX">連結先要素の中心X座標</param>
		/// <param name="lParentY">連結先要素の中心Y座標</param>
		/// <param name="lParentWidth">連結先要素の横幅</param>
		/// <param name="lParentHeight">連結先要素の高さ</param>
		/// <param name="lPortHeight">移動させるポートの高さ</param>
		/// <param name="lPortX">移動させるポートのX座標</param>
		/// <param name="lPortY">移動させるポートのY座標</param>
		/// <param name="dRotate">回転</param>
		static public void PortPositionMove(
		   int iPointX,
		   int iPointY,
			long lParentX,
			long lParentY,
			long lParentWidth,
			long lParentHeight,
			long lPortHeight,
			ref long lPortX,
			ref long lPortY,
		   ref double dRotate
		)
		{
			// Edges use integer halves, so an odd width or height loses one unit in the extent on
			// each side.
			long lWidthLeftEnd = lParentX - lParentWidth / 2;	// 横の最小幅
			long lHeightLeftEnd = lParentY - lParentHeight / 2;	// 縦の最小幅
			long lWidthRightEnd = lParentX + lParentWidth / 2;  // 横の最大幅
			long lHeightRightEnd = lParentY + lParentHeight / 2;	// 縦の最大幅

			//マウスポインタが図形の中心を通るならば、現在の値を返す
			if (iPointX >= lWidthLeftEnd && iPointY >= lHeightLeftEnd && iPointX <= lWidthRightEnd && iPointY <= lHeightRightEnd)
				return;

			//マウスポインタが図形の横に入り込んでいるならば、上左下右へ座標を移動させる
			if (iPointX >= lWidthLeftEnd && iPointX <= lWidthRightEnd)
			{
				lPortX = (long)iPointX;
				//上へ移動
				if (iPointY <= lHeightLeftEnd)
				{
					lPortY = lHeightLeftEnd - lPortHeight / 2 - 2;
					dRotate = McDefine.HYM_DRAW_ANGLE_0;             //上へ移動した場合は、0度回転
				}
				//下へ移動
				else if (iPointY >= lHeightRightEnd)
				{
					lPortY = lHeightRightEnd + lPortHeight / 2 + 2;
					dRotate = McDefine.HYM_DRAW_ANGLE_180;          //下へ移動した場合は、180度回転
				}
			}
			//マウスポインタが図形の縦に入り込んでいるならば、左右へ座標を移動させる
			else if (iPointY >= lHeightLeftEnd && iPointY <= lHeightRightEnd)
			{
				lPortY = (long)iPointY;
				//左へ移動
				if (iPointX <= lWidthLeftEnd)
				{
					lPortX = lWidthLeftEnd - lPortHeight / 2 - 2;
					dRotate = McDefine.HYM_DRAW_ANGLE_270;			//左へ移動した場合は、270度回転
				}
				//右へ移動
				else if (iPointX >= lWidthRightEnd)
				{
					lPortX = lWidthRightEnd + lPortHeight / 2 + 2;
					dRotate = McDefine.HYM_DRAW_ANGLE_90;			//右へ移動した場合は、90度回転
				}
			}
		}

		/// <summary>
		/// グループ化時の座標を取得する(座標移動は行わない)
		/// </summary>
		static public void GroupPositionCalc(List<McGraphicsElement> csGroupElement, ref long lX, ref long lY)
		{
			// Returns the upper-left corner of the group's extent; only minimum left and top edges
			// are kept. An empty list leaves lX and lY as the caller passed them.
			long lWorkPointX = 0;
			long lWorkPointY = 0;
			long lWorkWidth = 0;
			long lWorkHeight = 0;

			if (0 < csGroupElement.Count)
			{
				//基準点の取得
				csGroupElement[0].GetPosition(ref lWorkPointX, ref lWorkPointY);
				//横と縦に関しては0度と180度で縦、90度と270度で横
				if (csGroupElement[0].GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csGroupElement[0].GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
					csGroupElement[0].GetElementSize(ref lWorkWidth, ref lWorkHeight);  //幅、高さの取得
				else
					csGroupElement[0].GetElementSize(ref lWorkHeight, ref lWorkWidth);  //高さ、幅の取得

				// For 90 and 270 degrees, the two sizes from GetElementSize are read in swapped
				// order before the half extents are taken.
				lX = lWorkPointX - lWorkWidth / 2;
				lY = lWorkPointY - lWorkHeight / 2;

				//2番目以後について
				for (int i = 1; i < csGroupElement.Count; i++)
				{
					//基準点の取得
					csGroupElement[i].GetPosition(ref lWorkPointX, ref lWorkPointY);
					if (csGroupElement[i].GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csGroupElement[i].GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
						csGroupElement[i].GetElementSize(ref lWorkWidth, ref lWorkHeight);  //幅、高さの取得
					else
						csGroupElement[i].GetElementSize(ref lWorkHeight, ref lWorkWidth);  //高さ、幅の取得

					//左端と上端のXY座標を求める
					if (lWorkPointX - lWorkWidth / 2 < lX)
						lX = lWorkPointX - lWorkWidth / 2;
					if (lWorkPointY - lWorkHeight / 2 < lY)
						lY = lWorkPointY - lWorkHeight / 2;
				}
			}
		}

		/// <summary>
		/// グループメンバーのサイズを補正しなくて良いかチェックするメソッド
		/// </summary>
		/// <param name="csGroupElement">グループ要素</param>
		/// <param name="lMemberLeftX">左上のX座標</param>
		/// <param name="lMemberTopY">左上のY座標</param>
		/// <param name="lMemberRightX">右下のX座標</param>
		/// <param name="lMemberBottomY">右下のY座標</param>
		static public void GroupMemberPosiCheck(
			McGraphicsGroupElement csGroupElement,
			ref long lMemberLeftX,
			ref long lMemberTopY,
			ref long lMemberRightX,
			ref long lMemberBottomY
		)
		{
			// All four outputs are zeroed first, so an empty group yields a zero box rather than
			// the caller's values.
			long lWidth = 0;
			long lHeight = 0;
			long lWorkPointX = 0;
			long lWorkPointY = 0;

			lMemberLeftX = 0;
			lMemberTopY = 0;
			lMemberRightX = 0;
			lMemberBottomY = 0;

			if (0 == csGroupElement.GetElmCount())
				return;

			//基準点の取得
			csGroupElement.GetElement(0).GetPosition(ref lWorkPointX, ref lWorkPointY);
			//横と縦に関しては0度と180度で縦、90度と270度で横
			if (csGroupElement.GetElement(0).GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csGroupElement.GetElement(0).GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
				csGroupElement.GetElement(0).GetElementSize(ref lWidth, ref lHeight);  //幅、高さの取得
			else
				csGroupElement.GetElement(0).GetElementSize(ref lHeight, ref lWidth);  //高さ、幅の取得

			// The first member seeds the box, and each later member can only widen it: minimum
			// left and top, maximum right and bottom.
			lMemberLeftX = lWorkPointX - lWidth / 2;
			lMemberTopY = lWorkPointY - lHeight / 2;
			lMemberRightX = lWorkPointX + lWidth / 2;
			lMemberBottomY = lWorkPointY + lHeight / 2;

			//2番目以後について
			for (int i = 1; i < csGroupElement.GetElmCount(); i++)
			{
				//基準点の取得
				csGroupElement.GetElement(i).GetPosition(ref lWorkPointX, ref lWorkPointY);
				if (csGroupElement.GetElement(i).GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csGroupElement.GetElement(i).GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
					csGroupElement.GetElement(i).GetElementSize(ref lWidth, ref lHeight);  //幅、高さの取得
				else
					csGroupElement.GetElement(i).GetElementSize(ref lHeight, ref lWidth);  //高さ、幅の取得

				//左端と上端のXY座標を求める					
				if (lMemberLeftX > lWorkPointX - lWidth / 2)
					lMemberLeftX = lWorkPointX - lWidth / 2;
				if (lMemberTopY > lWorkPointY - lHeight / 2)
					lMemberTopY = lWorkPointY - lHeight / 2;
				if (lMemberRightX < lWorkPointX + lWidth / 2)
					lMemberRightX = lWorkPointX + lWidth / 2;
				if (lMemberBottomY < lWorkPointY + lHeight / 2)
					lMemberBottomY = lWorkPointY + lHeight / 2;
			}
		}

		/// <summary>
		/// 貼り付け時の貼り付け開始座標を取得する処理
		/// 描画要素の左上の座標を取得する
		/// </summary>
		static public void PasteMinimumXYCheck(HySDataLinkedList csPasteElmList, ref long lX, ref long lY)
		{
			// -1 marks "not set yet". If the list is empty or holds only GROUP_SYMBOL items, both
			// outputs come back as -1.
			long lMinX = -1;
			long lMinY = -1;
			long lWorkPointX = 0;
			long lWorkPointY = 0;

			//描画要素取得の繰り返し
			for (int i = 0; i < csPasteElmList.GetCount(); i++)
			{
				// Group symbols are skipped, and the minimum is taken over element center
				// positions, not their edges. Every item is cast to McGraphicsElement.
				if (((McGraphicsElement)csPasteElmList.GetData(i)).GetSymbolDrawKind() != McDefine.SymbolDrawKind.GROUP_SYMBOL)
				{
					//基準点を取得
					((McGraphicsElement)csPasteElmList.GetData(i)).GetPosition(ref lWorkPointX, ref lWorkPointY);
					//Xの最小
					if (lMinX == -1 || lWorkPointX < lMinX)
						lMinX = lWorkPointX;
					//Yの最小
					if (lMinY == -1 || lWorkPointY < lMinY)
						lMinY = lWorkPointY;
				}
			}

			lX = lMinX;
			lY = lMinY;
		}

		/// <summary>
		/// プロジェクトの中心位置を算出する
		/// </summary>
		static public void ProjectCenterPositionCalc(List<McGraphicsElement> csProjectElement, ref long lX, ref long lY)
		{
			long lWorkX = 0;
			long lWorkY = 0;
			long lWorkPointX = 0;
			long lWorkPointY = 0;
			long lWorkWidth = 0;
			long lWorkHeight = 0;

			long lLeftX = 0;
			long lTopY = 0;
			long lRightX = 0;
			long lBottomY = 0;

			// An empty list returns without writing lX or lY.
			if (0 == csProjectElement.Count)
				return;

			//基準点の取得
			csProjectElement[0].GetPosition(ref lWorkPointX, ref lWorkPointY);
			//横と縦に関しては0度と180度で縦、90度と270度で横
			if (csProjectElement[0].GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csProjectElement[0].GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
				csProjectElement[0].GetElementSize(ref lWorkWidth, ref lWorkHeight);  //幅、高さの取得
			else
				csProjectElement[0].GetElementSize(ref lWorkHeight, ref lWorkWidth);  //高さ、幅の取得

			// Builds the full extent the same way as GroupMemberPosiCheck, from the first element
			// outward.
			lLeftX = lWorkPointX - lWorkWidth / 2;
			lTopY = lWorkPointY - lWorkHeight / 2;
			lRightX = lWorkPointX + lWorkWidth / 2;
			lBottomY = lWorkPointY + lWorkHeight / 2;

			//2番目以後について
			for (int i = 1; i < csProjectElement.Count; i++)
			{
				csProjectElement[i].GetPosition(ref lWorkPointX, ref lWorkPointY);
				if (csProjectElement[i].GetRotate() == McDefine.HYM_DRAW_ANGLE_0 || csProjectElement[i].GetRotate() == McDefine.HYM_DRAW_ANGLE_180)
					csProjectElement[i].GetElementSize(ref lWorkWidth, ref lWorkHeight);  //幅、高さの取得
				else
					csProjectElement[i].GetElementSize(ref lWorkHeight, ref lWorkWidth);  //高さ、幅の取得

				if (lLeftX > lWorkPointX - lWorkWidth / 2)
					lLeftX = lWorkPointX - lWorkWidth / 2;
				if (lTopY > lWorkPointY - lWorkHeight / 2)
					lTopY = lWorkPointY - lWorkHeight / 2;
				if (lRightX < lWorkPointX + lWorkWidth / 2)
					lRightX = lWorkPointX + lWorkWidth / 2;
				if (lBottomY < lWorkPointY + lWorkHeight / 2)
					lBottomY = lWorkPointY + lWorkHeight / 2;

			}

			// The center is the left edge plus half the span, truncated: left 0 and right 101 give
			// 50.
			lWorkX = lLeftX + (lRightX - lLeftX) / 2;
			lWorkY = lTopY + (lBottomY - lTopY) / 2;
			lX = lWorkX;
			lY = lWorkY;
		}

		/// <summary>
		/// 左90度回転　全座標回転処理
		/// </summary>
		static public void AllLeft90degRotation(
			long lRX, long lRY,
			ref long lX, ref long lY
		)
		{
			// The offset (dx, dy) becomes (dy, -dx), the same turn as RotationCounterclockwise90.
			// A point at (10,0) about (0,0) moves to (0,-10).
			long lRotation = 0;
			long lRotationX = lX - lRX;
			long lRotationY = lY - lRY;

			lRotation = -lRotationX;
			lX = lRotationY + lRX;
			lY = lRotation + lRY;
		}

		/// <summary>
		/// 右90度回転　全座標回転処理
		/// </summary>
		static public void AllRight90degRotation(
			long lRX, long lRY,
			ref long lX, ref long lY
		)
		{
			// The offset (dx, dy) becomes (-dy, dx), the same turn as RotationClockwise90. A point
			// at (10,0) about (0,0) moves to (0,10).
			long lRotation = 0;
			long lRotationX = lX - lRX;
			long lRotationY = -1 * (lY - lRY);

			lRotation = lRotationX;
			lX = lRotationY + lRX;
			lY = lRotation + lRY;
		}

	}	// class McViewTransFormer
}	// namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
