/*
 * Adds a one-run goal time to a calculation element and runs a first data fusion at the end of
 * initialization. The goal time joins the base's snapshot and file state: Memorize, Remember,
 * FileOUT and FileIN each call the base first and then handle this one extra field.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// 予測・・・マトリックス作成型、了解演算型、強連成手法型で用いる、すべての要素に共通する型。
    /// 　当型を継承した要素の計算時刻等は、演算を行っている型の計算時刻を参照してください。
    /// </summary>
    public abstract class McForecastModelBase : McBasicCalculateModelBase, McForcastTypeModel
    {
        /// <summary>ファイル出力・・・終了時刻の記憶のキー</summary>
        public static readonly HySString FINAL_GOAL_TIME = new HySString("m_csFinalGoalTime");

        /// <summary>一回シミュレーション終了時刻</summary>
        protected HySTime m_csFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>メモリー登録</summary>
        protected HySTime m_csMemoryFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="csInitialData">初期条件</param>
        /// <param name="csInputDataList">入力データ群</param>
        /// <param name="csOutputDataList">出力データ群</param>
        /// <returns>初期化是非</returns>
        public override bool Initialize
            (ref McPropertyInfoRoot csInitialData,
             ref HySDataLinkedList csInputDataList,
             ref HySDataLinkedList csOutputDataList)
        {
            // The data fusion is attempted only when base initialization succeeded, and a non-zero
            // result from it makes the whole initialization fail.
            bool blRet = base.Initialize(ref csInitialData, ref csInputDataList, ref csOutputDataList);

            // DataFusionの呼出し
            if (blRet)
            {
                if (0 != (DataFusion(ref csOutputDataList)))
                {
                    //データフュージョンに失敗した場合は初期化失敗
                    blRet = false;
                }
            }
            return blRet;
        }

        /// <summary>
        /// シミュレーション終了時間に目標時刻を設定します
        ///  ヒストリ型解析を対象としています。
        /// </summary>
        /// <param name="csTm">ゴール時刻</param>
        public override void SetSimuGoalTime(HySTime csTm)
        {
            // The value is copied into the existing goal object, so later changes to csTm do not
            // move the goal.
            m_csFinalGoalTime.SetTime(csTm);
        }

        /// <summary>
        /// メモリ登録
        /// </summary>
        public override void Memorize()
        {
            base.Memorize();
            // The snapshot is a clone, so it is never the live goal object.
            m_csMemoryFinalGoalTime = m_csFinalGoalTime.Clone();
        }

        /// <summary>
        /// メモリ呼出し
        /// </summary>
        public override void Remember()
        {
            base.Remember();
            // Cloning again on restore keeps the snapshot separate from the live goal, so the same
            // snapshot can be restored more than once.
            m_csFinalGoalTime = m_csMemoryFinalGoalTime.Clone();
        }

        /// <summary>
        /// ファイル出力する
        /// </summary>
        /// <param name="csData">出力データ</param>
        /// <returns>ファイル出力可能な場合はtrue</returns>
        public override bool FileOUT(HySDataRoot csData)
        {
            // The goal key is added only when the base returned true, so the cast below runs only
            // after the base accepted csData.
            bool blRet = base.FileOUT(csData);
            if (blRet)
            {
                ((McCmnElementOutData)csData).SetTimeData(FINAL_GOAL_TIME, m_csFinalGoalTime);
            }
            return blRet;
        }

        /// <summary>
        /// ファイル入力する
        /// </summary>
        /// <param name="csData">入力データ</param>
        /// <returns>ファイル入力可能な場合はtrue</returns>
        public override bool FileIN(HySDataRoot csData)
        {
            bool blRet = base.FileIN(csData);
            if (blRet)
            {
                // Data written without this key gets a default time instead of null, so later uses
                // of the goal time always have an object to work with.
                m_csFinalGoalTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(FINAL_GOAL_TIME);
                if (null == m_csFinalGoalTime)
                {
                    m_csFinalGoalTime = HySTime.DEFAULT_TIME.Clone();
                }
            }
            return blRet;
        }
    }
}
