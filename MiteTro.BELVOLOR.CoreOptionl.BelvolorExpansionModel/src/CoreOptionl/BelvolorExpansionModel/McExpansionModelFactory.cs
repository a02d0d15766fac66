/*
 * Creates two-way transfer patterns between elements and sorts existing patterns by the direction
 * written into their IDs. CreateMutualTranInfo builds a parent mutual pattern. For the
 * one-dimensional kind it also builds a down child pattern whose ID starts with "F)_" and an up
 * child pattern whose ID starts with "B)_". CheckMutualElmTran later reads those three characters
 * back to tell down from up. The factory reports a fixed library ID and returns null for
 * likelihood models, their info, model properties and initial info; it also hands out the base
 * class's likelihood model list.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using static MiteTro.BELVOLOR.Interface.McTranInfoDefine;
using static MiteTro.HYSSOP.CoreImpl.HSData.HySDefine;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 双方向通信の機能拡張版の生成用クラス
    /// </summary>
    public class McExpansionModelDefine
    {
        /// <summary>
        /// モジュールのライブラリID
        /// </summary>
        public static readonly HySID EXPANSION_MODEL_LIB = new HySID("Mc.McExpansionModel.Fctry");
    }

    /// <summary>
    /// C#拡張モデル生成用クラス>
    /// </summary>
    public class McExpansionModelFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// 相互伝達情報を作成する処理
        /// </summary>
        /// <param name="sCnnctLabelName">親相互伝達情報のラベル名</param>
        /// <param name="CnnctID">相互伝達情報の識別子</param>
        /// <param name="CnnctTypeKind">相互伝達情報の種類</param>
        /// <param name="DownLabelName">下り伝達情報のラベル名</param>
        /// <param name="UpLabelName">上り伝達情報のラベル名</param>
        public static McMutualTranInfoPattern CreateMutualTranInfo(string sCnnctLabelName, HySID CnnctID, HySObjectKind CnnctTypeKind, string DownLabelName, string UpLabelName)
        {
            // All three stay null unless a branch below sets them, so an unrecognized
            // CnnctTypeKind skips every branch and the method returns null.
            McMutualTranInfoPattern csPtn0 = null;
            McTranInfoPattern csPtn1 = null;
            McTranInfoPattern csPtn2 = null;

            // Down and up IDs come from the connection ID with fixed three-character prefixes: for
            // a connection ID with text C1 they are F)_C1 and B)_C1. CheckMutualElmTran depends on
            // exactly these prefixes.
            HySID csDownID = new HySID("F)_" + CnnctID.ToString());
            HySID csUpID = new HySID("B)_" + CnnctID.ToString());
            // The single, two-dimensional and three-dimensional kinds get only the parent mutual
            // pattern; the one-dimensional kind is the only one that also gets down and up child
            // patterns.
            if (CnnctTypeKind == MUTUAL_SINGLE_TRAN_SERIAL)
            {
                //単一セルの要素間相互伝達の場合
                csPtn0 = new McMutualTranInfoPattern(CnnctID, CnnctTypeKind, sCnnctLabelName);
            }
            else if (CnnctTypeKind == MUTUAL_D1_TRAN_SERIAL)
            {
                //1次元リストの要素間相互伝達の場合
                csPtn0 = new McMutualTranInfoPattern(CnnctID, CnnctTypeKind, sCnnctLabelName);
                csPtn1 = new McTranInfoPattern(csDownID, D1_CELL_SERIAL, DownLabelName);
                csPtn2 = new McTranInfoPattern(csUpID, D1_CELL_SERIAL, UpLabelName);
            }
            else if (CnnctTypeKind == MUTUAL_D2_TRAN_SERIAL)
            {
                //2次元リストの要素間相互伝達の場合
                csPtn0 = new McMutualTranInfoPattern(CnnctID, CnnctTypeKind, sCnnctLabelName);
                //現時点では機能提供しない
            }
            else if (CnnctTypeKind == MUTUAL_D3_TRAN_SERIAL)
            {
                //3次元リストの要素間相互伝達の場合
                csPtn0 = new McMutualTranInfoPattern(CnnctID, CnnctTypeKind, sCnnctLabelName);
                //現時点では機能提供しない
            }
            // csPtn1 and csPtn2 are set only in the one-dimensional branch, which also sets
            // csPtn0, so csPtn0 is not null whenever these blocks run.
            if (csPtn1 != null)
            {//1次元リストの要素間相互伝達の場合に下り補間設定を行う
                // Both child patterns are set to no interpolation, and each is attached to the
                // parent in its own direction.
                csPtn1.SetInterpolateType(InterpolateType.Non);
                csPtn0.SetDownTranInfoPattern(csPtn1);
            }
            if (csPtn2 != null)
            {//1次元リストの要素間相互伝達の場合に上り補間設定を行う
                csPtn0.SetUpTranInfoPattern(csPtn2);
                csPtn2.SetInterpolateType(InterpolateType.Non);
            }
            return csPtn0;
        }

        /// <summary>
        /// 相互伝達モデルのパターンのチェック
        /// </summary>
        /// <param name="csTrnPtn">伝達モデルインスタンス</param>
        /// <returns>
        /// -1:要素間相互伝達 /
        /// 1:下り相互伝達 /
        /// 2:上り相互伝達 /
        /// 0:その他 /
        /// -99:エラー
        /// </returns>
        public static int CheckMutualElmTran(McTranInfoPattern csTrnPtn)
        {
            // Stays 0 for a non-mutual pattern whose ID begins with neither prefix.
            int iRet = 0;
            if (csTrnPtn != null)
            {
                // The type test runs before the prefix test, so a mutual pattern returns -1 even
                // if its ID begins with F)_ or B)_.
                if (csTrnPtn is McMutualTranInfoPattern)
                {
                    iRet = -1;
                }
                else
                {
                    // Takes the first three characters of the ID text, so the ID must be at least
                    // three characters long or Substring throws ArgumentOutOfRangeException. For
                    // example, F)_C1 gives F)_ and the method returns 1.
                    string strSubID = csTrnPtn.GetPatternID().ToString().Substring(0, 3);
                    if (strSubID == "F)_")
                    {
                        iRet = 1;
                    }
                    else if (strSubID == "B)_")
                    {
                        iRet = 2;
                    }
                }
            }
            else
            {
                // -99 is returned only for a null argument.
                iRet = -99;
            }
            return iRet;
        }

        public McExpansionModelFactory()
        {
            //管理情報チェック用情報構造体のインスタンスを生成
            new McStructCheckData();
        }

        /// <summary>
        /// Returns the shared static ID from McExpansionModelDefine, so every instance of this
        /// factory reports the same library ID.
        /// </summary>
        public override HySID CreateFactoryID()
        {
            return BelvolorExpansionModel.McExpansionModelDefine.EXPANSION_MODEL_LIB;
        }

        /// <summary>
        /// 尤度算出器のModelを生成する
        /// </summary>
        /// <param name="csModelKind">尤度算出器のModelの種類</param>
        /// <returns>Modelのインスタンス</returns>
        /// <returns>Modelの基底クラス</returns>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            //本モデルファクトリでは尤度算出器のModelを生成しない
            //現時点では提供するつもりなし
            return null;
        }

        /// <summary>
        /// 尤度算出器のModel生成の際に渡す尤度算出器の情報を生成する
        /// </summary>
        /// <param name="csModelKind">尤度算出器のModelの種類</param>
        /// <returns>尤度算出器の情報</returns>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            //本モデルファクトリでは尤度算出器のModelを生成しない
            //そのため、尤度算出器の情報を生成することはありえんぜよ
            //現時点では提供するつもりなし
            return null;
        }
        /// <summary>
        /// Modelの属性情報を生成する
        /// </summary>
        /// <param name="csLibraryID">Modelが実装されているライブラリのID（派生Modelの同一化に使用）</param>
        /// <param name="csModelKind">Modelの種別（HySObjOwnType.CELL_MODEL、HySObjOwnType.CAL_MODELのどちらか）</param>
        /// <returns>Modelの属性情報のインスタンス</returns>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // No property object is built here: the library ID is passed to EqualFactory, and null
            // is returned for every model kind.
            this.EqualFactory(csLibraryID);
            return null;
        }

        /// <summary>
        /// 派生Model固有の初期化情報を生成する
        /// </summary>
        /// <param name="csLibraryID">Modelが実装されているライブラリのID（派生Modelの同一化に使用）</param>
        /// <param name="csModelKind">Modelの種別（HySObjOwnType.CELL_MODEL、HySObjOwnType.CAL_MODELのどちらか）</param>
        /// <returns>初期化情報のインスタンス</returns>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // As with model properties, the library ID goes to EqualFactory and no initialization
            // info is created, whatever the kind.
            this.EqualFactory(csLibraryID);
            return null;
        }

        /// <summary>
        /// 尤度算出器のModelを管理するリスト構造を返却する
        /// </summary>
        /// <returns>尤度算出器のModelを管理するリスト構造</returns>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            // Returns the list held in the base class field; nothing in this class adds to it.
            return base.m_csCalModelInforList;
        }
    }
}
