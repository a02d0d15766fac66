using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

using MiteTro.BELVOLOR.CoreImpl.Tool;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;



namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  /// <summary>
  /// Mineral element. Every step passes through to the base class.
  /// </summary>
  public class MzOceanMineral : MzOceanModelElement
  {

    //================================================================================
    // Summary     : 接続データのチェック
    // Parameter   : McStructErrorInfo : Out : 初期化の結果
    //               lInputDataNum : 受信データ数
    //               csInputCellData : In : 初期化に必要なプロパティ情報（接続情報を含む）
    // Return      : true：正常終了 ／ false ：異常終了
    //--------------------------------------------------------------------------------
    protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, Int64 lInputDataNum, McReceiveCellDataIF[] csInputCellData) { return base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData); }

    //================================================================================
    // Summary     : 接続データのチェック
    // Parameter   : McStructErrorInfo : Out : 初期化の結果
    //               lOutputDataNum : 送信データ数
    //               csOutputCellData : In : 初期化に必要なプロパティ情報（接続情報を含む）
    // Return      : true：正常終了 ／ false ：異常終了
    //--------------------------------------------------------------------------------
    protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, Int64 lOutputDataNum, McSendCellDataIF[] csOutputCellData) { return base.CheckSendDataConnection(ref csErrorInf, lOutputDataNum, csOutputCellData); }


    //================================================================================
    // Summary     : 受信データの取得
    // Parameter   : lInputDataNum : データ数
    // Parameter   : McOceanInitialInfo : 初期化に必要な初速度なプロパティ情報
    // Return      : bool : true：正常終了 ／ false：異常終了
    //--------------------------------------------------------------------------------
    protected override bool Initialize(ref McPropertyInfoRoot csInitialData, Int64 lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
    {
      // The base result is ignored, and this always reports success.
      bool bRet = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
      return true;
    }

    //================================================================================
    // Summary     : 計算本体
    // Parameter   : lOnlyReceveDataNum       : セルデータ
    // Parameter   : csOnlyReceiveCellData    : セルデータ
    // Parameter   : lOnlySendDataNum         : データ数
    // Parameter   : csOnlySelDataCellData    : データ数
    // Parameter   : lRcvSndDataNum           : データ数
    // Parameter   : csRcvSndCelDataCellData  : データ数
    // Return      : event_id：時刻取得
    //--------------------------------------------------------------------------------
    protected override Int64 Calculate(Int64 lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
      Int64 lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
      Int64 lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
    {
      // Does no per-step work. Returning 0 is the time information handed back to the caller.
      return 0;   // 時刻情報取得
    }


    //================================================================================
    // Summary     : プロパティのセット
    // Parameter   : McCellModelPropertyIF : プロパティ情報
    // Return      : true：正常終了 ／ false ：異常終了
    //--------------------------------------------------------------------------------
    public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
    {

      // The base result is ignored, and this always returns true.
      bool bRet = base.SetProperty(csCellMdlPropertyInfo);

      return true;
    }


  }
}
