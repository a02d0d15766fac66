/*
 * Holds the control state that a business-procedure display form keeps for a parent screen and its
 * child screens. That state is the parent's kind and mode, an ordered list of child kinds, a query
 * condition list, an ID list, keyed tables of per-screen data, an optional customisation object
 * and a query type. The public constructor creates every collection, while the protected one
 * creates none and only stamps the version. The class is serializable, and the deserialization
 * callback compares the archived version string with the current one and then restamps it.
 */
using System;
using System.Collections;

using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

using MiteTro.HYSSOP.CoreImpl.HSData ;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
//********************************************************************************
/// <summary>
/// 表示業務処理フォーム制御情報クラスです。
/// </summary>
[Serializable()]
public class HySDispBusiProcedureCtlInfo : HySDataRoot, HySRoot, HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
//********************************************************************************
{
	//====================
    #region メンバ変数
    //====================

    //========================================
    /// <summary>
    /// 親画面の種類
    /// </summary>
    //========================================
    protected HySObjectKind m_csParentsScreenKind;

    //============================================
    /// <summary>
    /// 親画面のモード
    /// </summary>
    //============================================
    protected long m_csParentsScreenMode = HySDispDefine.NOTICE_SCREEN_FUNDAMENTAL_MOTION ;

    //========================================
    /// <summary>
    /// 子画面の種類
    /// </summary>
    //========================================
    protected HySDataLinkedList m_csChildScreenKind;

    //========================================
    /// <summary>
    /// 検索条件
    /// </summary>
    //========================================
    protected HySDataLinkedList m_csQueryCondition;

    //========================================
    /// <summary>
    /// データIDのリスト
    /// </summary>
    //========================================
	protected ArrayList m_csIDList;

    //========================================
    // 蓄積データのリスト
    // 検索条件をまとめたもの
    //========================================
    protected HySDataHashTable m_csIDConditionList;

    //========================================
    // 蓄積データセルのリスト
    // IDConditionListのデータをまとめたもの
    //========================================
    protected HySDataHashTable m_csIDCellConditionList;

    //========================================
    // 画面毎の固有データリスト
    //========================================
    protected HySDataHashTable m_csPeculiarDataList ;

    //========================================
    /// <summary>
    /// 画面毎の一時保存データリスト
    /// </summary>
    //========================================
    protected HySDataHashTable m_csTemporaryDataList;

    //============================================
    /// <summary>
    /// 災害などのカスタマイズ情報
    /// </summary>
    //============================================
    protected HySDataRoot m_csCustomizInfo;

    //============================================
    /// <summary>
    /// 検索条件の種類
    /// </summary>
    //============================================
    protected long m_lQueryType;

    //============================================
    // アーカイブされていたデコード済みバージョン
    //============================================
    private string m_sDecodedVersion;

    #endregion

    //****************** コンストラクタ ******************

    //========================================
    //  コンストラクタ
    //========================================
    protected HySDispBusiProcedureCtlInfo()
    //============================================
	{
		// Only the version string is set here and every collection field stays null, so the list
		// and table accessors can be used only after the public constructor or a subclass has
		// created those fields.
		SetNowVersion();
	}

	//========================================
	//  コンストラクタ
	//========================================
	public HySDispBusiProcedureCtlInfo( HySKind csParentsScreenKind )
	//============================================
	{
		// Stores a new HySObjectKind built from the argument's string rather than the argument
		// itself. A null argument throws NullReferenceException before any collection is created.
		this.m_csParentsScreenKind = new HySObjectKind( csParentsScreenKind.GetString() ) ;
        m_csChildScreenKind  = new HySDataLinkedList() ;
        m_csIDList = new ArrayList() ;
        m_csQueryCondition  = new HySDataLinkedList() ;
        m_csPeculiarDataList  = new HySDataHashTable() ;
        m_csTemporaryDataList  = new HySDataHashTable() ;
        m_csIDConditionList = new HySDataHashTable() ;
        m_csIDCellConditionList = new HySDataHashTable() ;

		// Stamping runs last, so a freshly built object already reports version "1.00" and
		// PostDeserialize finds nothing to adjust when it is archived and read back.
		SetNowVersion();
	}

    //============================================
    /// <summary>
    /// 親画面の設定を取得する。
    /// </summary>
    //============================================
    public virtual HySKind GetParentsScreenKind()
    {
        // Returns the stored object itself. No method of this class replaces it, so the parent
        // kind stays the one fixed at construction.
        return ( m_csParentsScreenKind ) ;
    }

    //============================================
    /// <summary>
    /// 子画面の設定を追加する。
    /// <param name="csChildScreenKind">
    /// 子画面の種類です。
    /// </param>
    /// </summary>
    //============================================
    public virtual void SetChildScreenKind( HySKind csChildScreenKind )
    {
        // Appends a new HySObjectKind made from the argument's string, with no duplicate check.
        // Adding the same kind twice gives two entries, GetChildCount counts both, and
        // RemoveChildScreenKind deletes only the first.
        m_csChildScreenKind.AddLast( new HySObjectKind( csChildScreenKind.GetString() ) ) ;
        return ;
    }

	//============================================
	/// <summary>
	/// 子画面の数を取得する。
	/// </summary>
	//============================================
	public virtual long GetChildCount()
	{   
        return ( m_csChildScreenKind.GetCount() ) ;
    }

	//============================================
	/// <summary>
	/// 子画面の設定を取得する。
	/// </summary>
	/// <param name="lNumber">
	/// 子画面の番号です。(1から始まる)
	/// </param>
	//============================================
	public virtual HySKind GetChildScreenKind( long lNumber )
	{
        // ************ 引数が不適切な場合 ************
        
        if( lNumber <= 0 || m_csChildScreenKind.GetCount() < lNumber )
        {
            // Positions are 1-based: with three children, 1 to 3 are valid, while 0, negatives or
            // 4 return null instead of throwing.
            return( null );
        }
		// Shifts to the list's 0-based index, so lNumber 3 reads GetData(2). The cast holds
		// because SetChildScreenKind adds only HySObjectKind entries, which are assignable to
		// HySKind.
		return( (HySKind) m_csChildScreenKind.GetData( lNumber - 1 ) );
	}

	//============================================
	/// <summary>
	/// 子画面に同じ引数の種類が存在するか。
	/// </summary>
	/// <param name="csChildScreenKind">
	/// 子画面の種類です。
	/// </param>
	//============================================
	public virtual bool EqualScreenKind( HySKind csChildScreenKind )
	{
		// Scans in insertion order with each entry's Equals against the argument and returns true
		// at the first match. An empty list returns false without calling Equals.
		for( long i = 0 ; i < m_csChildScreenKind.GetCount() ; i ++ )
		{
			if( ((HySKind) m_csChildScreenKind.GetData( i )).Equals( csChildScreenKind ) )
			{
				return true;
			}
		}
		return false;
	}

	//============================================
	/// <summary>
	/// 引数の種類を削除する。
	/// </summary>
	/// <param name="csChildScreenKind">
	/// 子画面の種類です。
	/// </param>
	//============================================
	public virtual void RemoveChildScreenKind( HySKind csChildScreenKind )
	{
		// Only the first matching entry is removed; the break ends the loop right after
		// RemoveData, so later duplicates stay in the list.
		for( long i = 0 ; i < m_csChildScreenKind.GetCount() ; i ++ )
		{
            if( ((HySKind) m_csChildScreenKind.GetData( i )).Equals( csChildScreenKind ) )
			{
				m_csChildScreenKind.RemoveData(i);
				break;
			}
		}
	}

	//============================================
	/// <summary>
	/// 検索条件を設定する。
	/// </summary>
	/// <param name="csQueryCondition">
	/// 検索条件です。
	/// </param>
	//============================================
	public virtual void SetQueryCondition( HySDataLinkedList csQueryCondition )
	{
		// ************ メモリをクリアする。 ************

		this.m_csQueryCondition.Clear() ;

		// The internal list has already been cleared, then it is refilled with new HySString
		// objects built from each element's text, so it holds copies rather than the caller's
		// elements. An element that is not a HySString makes the cast throw InvalidCastException,
		// leaving only the entries copied before it.
		for( long i = 0 ; i < csQueryCondition.GetCount() ; i ++ )
		{
			HySString _csTmp = (HySString) csQueryCondition.GetData( i ) ;
			this.m_csQueryCondition.AddLast( new HySString( _csTmp.ToString() ) ) ;
		}
		return;
	}

	//============================================
	/// <summary>
	/// 検索条件を取得する。
	/// </summary>
	//============================================
	public virtual HySDataLinkedList GetQueryCondition()
	{
		// Returns the live internal list, not a copy, so changes the caller makes alter this
		// object's query condition directly.
		return ( this.m_csQueryCondition ) ;
	}

	//============================================
	/// <summary>
	/// 蓄積IDリストを取得する。
	/// </summary>
	//============================================
	public virtual ArrayList GetIDList()
	{
		// No method of this class adds to this ArrayList. Its contents come from callers working
		// through this returned reference, and those changes are shared with this object.
		return this.m_csIDList;
	}

    //============================================
    /// <summary>
    /// 蓄積データの検索条件リストを取得する。
    /// </summary>     
    //============================================
    public virtual HySDataHashTable GetIDConditionList()
    {
        // Like the ID list, this table is returned live and no method of this class fills it.
        // Callers populate it through the returned reference.
        return ( m_csIDConditionList ) ;
    }

    //============================================
    /// <summary>
    /// 蓄積データの検索セル条件リストを取得する。
    /// </summary>     
    //============================================
    public virtual HySDataHashTable GetIDCellConditionList()
    {
        return ( this.m_csIDCellConditionList ) ;
    }

	//============================================
	/// <summary>
	/// 親画面のモードを設定する。
	/// <param name="lMode">
	/// 親画面のモードです。
	/// </param>
	/// </summary>
	//============================================
	public virtual void SetParentsScreenMode( long lMode )
	{
		// Any long is stored unchanged. Until this is called, the field holds
		// HySDispDefine.NOTICE_SCREEN_FUNDAMENTAL_MOTION from its initializer.
		this.m_csParentsScreenMode = lMode ;
	}

    //============================================
    /// <summary>
    /// 親画面のモードを取得する。
    /// </summary>
    //============================================
    public virtual long GetParentsScreenMode()
    {
        return ( this.m_csParentsScreenMode ) ;
    }

    //============================================
    // 表示完了型の画面の固有データを設定する。
    //============================================
    public virtual void SetPeculiarDataList( HySKind  csChildScreenKind, HySDataRoot csData )
    {
        // The key is a new HySString built from the kind's ToString text on every call. Set, Get
        // and Remove therefore line up through that text, not through the identity of the kind
        // object passed in.
        this.m_csPeculiarDataList.AddObject( new HySString( csChildScreenKind.ToString() ), csData ) ;
    }

    //============================================
    // 表示完了型の画面の固有データを取得する。
    //============================================
    public virtual HySDataRoot GetPeculiarDataList( HySKind csChildScreenKind )
    {
        return ( this.m_csPeculiarDataList.GetObject( new HySString( csChildScreenKind.ToString() ) ) ) ;
    }

    //============================================
    // 表示完了型の画面の固有データを削除する。
    //============================================
    public virtual void RemovePeculiarDataList( HySKind csChildScreenKind )
    {
        this.m_csPeculiarDataList.DeleteData( new HySString( csChildScreenKind.ToString() ) ) ;
    }

    //============================================
    // 表示完了型の画面の固有数を取得する。
    //============================================
    public virtual long GetPeculiarDataListCount()
    {
        return ( this.m_csPeculiarDataList.GetCount() ) ;
    }

    //============================================
    // 画面の一時保存データを設定する。
    //============================================
    public virtual void SetTemporaryDataList( HySKind csChildScreenKind, HySDataRoot csData )
    {
        // Uses the same text keying as the peculiar-data table but a separate table, so one child
        // kind can hold a peculiar entry and a temporary entry at the same time.
        this.m_csTemporaryDataList.AddObject( new HySString( csChildScreenKind.ToString() ), csData ) ;
    }

    //============================================
    // 画面の一時保存データを取得する。
    //============================================
    public virtual HySDataRoot GetTemporaryDataList( HySKind csChildScreenKind )
    {

        return ( this.m_csTemporaryDataList.GetObject( new HySString( csChildScreenKind.ToString() ) ) ) ;
    }

    //============================================
    // 画面の一時保存データを削除する。
    //============================================
    public virtual void RemoveTemporaryDataList( HySKind csChildScreenKind )
    {
        this.m_csTemporaryDataList.DeleteData( new HySString( csChildScreenKind.ToString() ) ) ;
    }

    //============================================
    // 画面の一時保存データ数を取得する。
    //============================================
    public virtual long GetTemporaryDataListCount()
    {
        return ( this.m_csTemporaryDataList.GetCount() ) ;
    }

	//============================================
	/// <summary>
	/// 災害固有の情報を設定する。
	/// </summary>
	/// <param name="csCustomizInfo">
	/// カスタマイズ情報です。
	/// </param>
	//============================================
	public virtual void SetReportCustomiz( HySDataRoot csCustomizInfo )
	{
		// Stores the reference as given; passing null clears the customisation.
		this.m_csCustomizInfo = csCustomizInfo;
	}

	//============================================
	/// <summary>
	/// 災害固有の情報を取得する。
	/// </summary>
	//============================================
	public virtual HySDataRoot GetReportCustomiz()
	{
        // Returns the stored reference itself, not a copy, or null when nothing was set. A caller
        // that modifies the result modifies this object's customisation.
        HySDataRoot datClone = null ;
        if ( m_csCustomizInfo != null )
        {
            datClone = m_csCustomizInfo ;
        }
        return datClone ;
    }

    //============================================
    /// <summary>
    /// 検索条件の種類を設定する。
    /// <param name="lQueryType">
    /// 検索条件の種類を示す定数
    /// </param>
    /// </summary>
    //============================================
    public virtual void SetQueryType( long lQueryType )
    {
        // Any long is stored. The field is 0 until this is called, since neither constructor
        // assigns it.
        m_lQueryType = lQueryType ;
    }

    //============================================
    /// <summary>
    /// 検索条件の種類を取得する。
    /// </summary>
    //============================================
    public virtual long GetQueryType()
    {
        return m_lQueryType ;
    }

    //============================================
    // ********* HySVersionManagement インターフェースの実装 ***********
    //============================================
    #region HySVersionManagement インターフェースの実装

    //============================================
    /// <summary>
    /// アーカイブ時にデコードしたバージョンを取得する。
    /// </summary>
    /// <returns>バージョンを表す文字列</returns>
    //============================================
    public string GetDecodedVersion()
    {
        // Holds whatever version string was archived with the object, or the one stamped by
        // SetNowVersion. Between deserialization and PostDeserialize it still holds the archived
        // value, which may be null.
        return ( this.m_sDecodedVersion );
    }

    //============================================
    /// <summary>
    /// このクラスの現在のバージョンを取得する。
    /// </summary>
    /// <returns>現在のクラスバージョン</returns>
    //============================================
    public string GetNowVersion()
    {
        // The returned literal is the value PostDeserialize compares against. Raising it sends
        // every archive still at "1.00" into the adjustment block there.
        return ( "1.00" ) ;
    }

    #endregion

    //============================================
    /// <summary>
    /// 再設定後のバージョンを設定する。
    /// </summary>
    //============================================
    public void SetNowVersion()
    {
        // This field is serialized with the object, so the stamp written here goes into the
        // archive and is what GetDecodedVersion reports after the object is read back.
        this.m_sDecodedVersion = this.GetNowVersion();
    }

    //============================================
    //
    //// ********* System.Runtime.Serialization.IDeserializationCallback インターフェースの実装 ***********
    //
    //============================================
    #region System.Runtime.Serialization.IDeserializationCallback インターフェースの実装

    //============================================
    /// <summary>
    /// インスタンスが作成された直後に呼び出し、バージョン間の差を埋める処理などを行う。
    /// </summary>
    //============================================
    public virtual void PostDeserialize()
    {
        // String == compares text, not references. Worked case: an archive whose version is null
        // gives null != "1.00", enters the block, takes the null branch and leaves with the field
        // set to "1.00". An archive already at "1.00" skips the block entirely.
        if ( this.GetDecodedVersion() != this.GetNowVersion() )
        {
            if ( this.GetDecodedVersion() == null || this.GetDecodedVersion() == "1.00" )
            {
                //この中，参照すらしないので変換しているのと同等の動作結果となる。
                //将来，変更があった時，この中に変換作業を記述すればよいようにしている。
            }

            // デフォルトコンストラクタを経由しないので、ここでバージョンを現在のものに合わせる
            this.SetNowVersion() ;
        }
        return ;
    }

    //============================================
    /// <summary>
    /// インスタンスが作成された直後に呼び出される。
    /// </summary>
    /// <param name="csObj">
    /// csObjです。
    /// (IDeserializationCallback の仕様に基づきます。)
    /// </param>
    //============================================
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object csObj )
    {
        // Runs once the formatter has rebuilt the whole object graph; the argument is ignored. The
        // work is delegated to the virtual PostDeserialize, so a subclass can extend version
        // handling by overriding it instead of this explicit interface member.
        this.PostDeserialize();
        return ;
    }

    #endregion

}
}
