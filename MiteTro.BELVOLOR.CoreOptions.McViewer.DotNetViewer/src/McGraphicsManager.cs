/*
 * Keeps a graphical element tree in step with a structural model (McStructInfo) for a diagram
 * viewer. SetStructInfo rebuilds the element and connection-line lists from the model:
 * DecodeViewerToGraphic walks the top level, DecodeGraphic recurses into groups, and both feed one
 * shared port list that connections are resolved against. The port-position pass then places any
 * port with a zero coordinate. AddElement, AddRelayPort and CreateNewConnection change the model
 * first and keep the new graphic only when the model call returns non-null. m_csPossessionElm sets
 * the scope: null means the top level, otherwise the group whose inside is being edited.
 * SetStructInfo must run before top-level adds or connections, since they dereference
 * m_csMcStructInfo.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	/// <summary>
	/// 図形情報を管理するクラス
	/// </summary>
	[System.Serializable]public partial class McGraphicsManager : McGraphicsRoot
	{
		#region メンバ変数
		private int[] m_iElementCounter = new int[6];				// 要素の数
		private int m_iOutputCounter = 1;

		/// <summary>
		/// Model behind the graphics; assigned only in SetStructInfo and null until then, so
		/// top-level adds before that call throw a null reference.
		/// </summary>
		private McStructInfo m_csMcStructInfo;

		/// <summary>要素のリスト</summary>
		protected List<McGraphicsElement> m_csElmList;
		/// <summary>要素間の接続線のリスト</summary>
		protected List<McGraphicsElement> m_csLineList;

		/// <summary>選択された要素のリスト</summary>
		protected List<McGraphicsElement> m_csSelectionList;

		/// <summary>描画倍率の100倍で設定 100で100% 150で150%</summary>
		protected long m_lDispScale;

		/// <summary>所有している子要素</summary>
		protected McGraphicsElement m_csPossessionElm;

		/// <summary>
		/// シンボル表示モードにするか否か
		/// </summary>
		private bool m_bIDMode;

		/// <summary>
		/// カスタム情報
		/// </summary>
		private McCustomInfo m_csCustomInfo;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public McGraphicsManager()
		{
			// Only the three lists are created here; the model and the possession element stay
			// null until set elsewhere.
			m_csElmList = new List<McGraphicsElement>();
			m_csLineList = new List<McGraphicsElement>();
			m_csSelectionList = new List<McGraphicsElement>();
		}

		#endregion

		#region publicメソッド

		/// <summary>要素を追加する</summary>
		/// <param name="eKind">作成する要素の種類 </param>
		/// <param name="csDrawSubKind">作成する要素の種類 </param>
		/// <returns>作成した要素</returns>
		public McGraphicsElement AddElement(SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
		{
			McGraphicsElement csElement;
			McStructElement csNewElement = null;

			// The graphic is built before the model element; if the model refuses, it is dropped
			// without ever being registered anywhere.
			csElement = CreateGraphic(eKind, csDrawSubKind);

			// With no possession element the new element goes into the top-level model, otherwise
			// into the model of the group being edited.
			if( m_csPossessionElm == null )
			{
				csNewElement = m_csMcStructInfo.AddElement(eKind, csDrawSubKind);
			}
			else
			{
				// The cast assumes the possession element's model object is a group; any other
				// model type throws InvalidCastException.
				csNewElement = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).AddElement(eKind, csDrawSubKind);
			}

			if( csNewElement != null )
			{
				csElement.SetViewerElm(csNewElement);
				// Parent is the possession element, so top-level elements get a null parent.
				csElement.SetParentElm(m_csPossessionElm);
				// Added to m_csElmList whether or not a possession element is set.
				m_csElmList.Add(csElement);
			}
			else
			{
				csElement = null;
			}

			return csElement;
		}

		/// <summary>要素を追加する</summary>
		/// <param name="csGroupElement">指定したグループ要素に作成する要素 </param>
		/// <param name="eKind">作成する要素の種類 </param>
		/// <param name="csDrawSubKind">作成する描画サブ単位の種類</param>
		/// <returns>作成した要素</returns>
		public McGraphicsElement AddElement(McGraphicsGroupElement csGroupElement, SymbolDrawKind eKind, HySObjectKind csDrawSubKind )
		{
			McGraphicsElement csElement;
			McStructElement csNewElement = null;

			csElement = CreateGraphic(eKind, csDrawSubKind);

			// This overload ignores m_csPossessionElm: the model element goes into the given
			// group, and the graphic is registered with that group rather than m_csElmList, with
			// no parent set here.
			csNewElement = ((McStructGroupElement)csGroupElement.GetViewerElm()).AddElement(eKind, csDrawSubKind );

			if( csNewElement != null )
			{
				csElement.SetViewerElm(csNewElement);
				csGroupElement.AddElement(csElement);
			}
			else
			{
				csElement = null;
			}

			return csElement;
		}

		/// <summary>指定したグループ要素の、中継ポートを作成する</summary>
		/// <param name="eKind">作成する中継ポートの種類を指定</param>
		/// <param name="csElement">中継ポートを作成するグループ要素</param>
		/// <returns>作成した要素</returns>
		public McGraphicsElement AddRelayPort( SymbolDrawKind eKind, McGraphicsElement csElement )
		{
			// Only relay-in and relay-out kinds are handled; any other kind returns null without
			// touching the model.
			McGraphicsElement csElm = null;

			//描画種類が中継ポート内信号 か 中継ポート外信号ならば
			if( eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
				eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
			{
				// The model port is created first; the graphic port is only made if the model
				// returns one.
				McStructTransPort csPort = ((McStructGroupElement)csElement.GetViewerElm()).AddRelayPort( eKind, null );

				if ( csPort != null )
				{
					csElm = AddPort(eKind, csElement);
					csElm.SetViewerPort(csPort);
					// The cast on the next step holds because CreateGraphic builds a
					// McGraphicsTransElement for both relay kinds; the port starts unrotated with
					// inner position (50, 50).
					csElm.SetRotate(HYM_DRAW_ANGLE_0);
					((McGraphicsTransElement)csElm).SetInnerPosition( 50, 50 );
				}
				else
				{
					csElm = null;
				}
			}

			return csElm;
		}

		/// <summary>指定したグループ要素の、中継ポートを作成する</summary>
		/// <param name="eKind">作成する中継ポートの種類を指定</param>
		/// <returns>作成した要素</returns>
		public McGraphicsElement AddRelayPort( SymbolDrawKind eKind )
		{
			// Uses the first selected element as the far end of a new relay connection; returns
			// null with no selection, with no possession group, or with a non-relay kind.
			McGraphicsElement csElm = null;

			//選択されたアイテムがあるとき
			if( m_csSelectionList.Count > 0)
			{
				//要素と構造体を生成
				if( m_csSelectionList[0].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_CONNECTION ||
					m_csSelectionList[0].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_EXTERNAL_IN ||
					m_csSelectionList[0].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_EXTERNAL_OUT ||
					m_csSelectionList[0].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
					m_csSelectionList[0].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{
					return csElm;
				}

				if( m_csPossessionElm != null )
				{
					//描画種類が中継ポート内信号 か 中継ポート外信号ならば
					if( eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
						eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
					{
						McStructTransPort csPort = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).AddRelayPort( eKind, null );

						if ( csPort != null )
						{
							csElm = AddPort(eKind, m_csPossessionElm );
							csElm.SetViewerPort(csPort);
							csElm.SetRotate(HYM_DRAW_ANGLE_0);
							// The group layout is recomputed after the port is attached so the
							// group's drawing accounts for the new port.
							ReSetGroupMemberPosition( (McGraphicsGroupElement)m_csPossessionElm, csElm );

							//描画種類が中継ポート内信号ならば
							if( eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN )
							{
								CreateNewConnection( csElm.GetID(), m_csSelectionList[0].GetID() );
							}
							else
							{
								CreateNewConnection( m_csSelectionList[0].GetID(), csElm.GetID() );
							}
						}
						else
						{
							csElm = null;
						}
					}
				}
			}

			return csElm;
		}

		/// <summary>ポートを作成する</summary>
		/// <param name="eKind">作成するポートの種類を指定</param>
		/// <param name="csElement">ポートを作成する要素の指定</param>
		/// <returns>作成した要素</returns>
		private McGraphicsElement AddPort( SymbolDrawKind eKind, McGraphicsElement csElement)
		{
			// Returns null for a null owner, or when the owner's AddPort returns anything but
			// zero; the parent link is set before adding so the owner sees a complete port.
			McGraphicsElement csElm = null;

			if ( csElement == null )
			{
				return csElm;
			}
			csElm = CreateGraphic(eKind, new HySObjectKind());
			csElm.SetParentElm(csElement);

			//要素にポートを追加
			if ( csElement.AddPort( csElm ) != 0 )
			{
				//設定失敗時は解放しておく
				csElm = null;
			}

			return csElm;
		}

		/// <summary>新規に接続線を作成する</summary>
		/// <param name="csFromID">接続線が始まるIDを指定</param>
		/// <param name="csToID">接続線が終わるIDを指定</param>
		/// <returns>作成した要素を返却する</returns>
		public McGraphicsElement CreateNewConnection( HySIdentifier csFromID, HySIdentifier csToID )
		{
			// ConnectionElementCheck resolves both IDs into ports and their owning elements; if it
			// fails nothing is created and null is returned.
			McGraphicsElement csElm = null;
			McGraphicsElement csFromElement = null;
			McGraphicsElement csFromPort = null;
			McGraphicsElement csToElement = null;
			McGraphicsElement csToPort = null;

			//つなぐポートの確認
			if (!ConnectionElementCheck( csFromID, csToID, ref csFromPort, ref csToPort, ref csFromElement, ref csToElement) )
			{
				return csElm;
			}

			//接続線を作成する
			csElm = CreateNewConnection(csFromPort, csToPort);

			//ポートの位置を設定する
			SetPortPosition( csFromElement, csFromPort, csToElement, csToPort );

			//中継ポートならば、親を一度子にして（ポート分描画が小さくなるため）新しく親のサイズを作りなおす
			if ( csFromPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
				 csFromPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
			{
				ReSetGroupMemberPosition( (McGraphicsGroupElement)csFromElement, csFromPort );
			}
			if ( csToPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
				 csToPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
			{
				ReSetGroupMemberPosition( (McGraphicsGroupElement)csToElement, csToPort );
			}

			return csElm;
		}

		/// <summary>
		/// Chooses the model call by scope and port kinds. At top level every line is an internal
		/// connection of the model. Inside a group: neither end relay gives an internal connection;
		/// from relay-in gives an external-in connection; to relay-out gives an external-out one. A
		/// relay-in to relay-out pair matches no branch and yields null.
		/// </summary>
		private McGraphicsElement CreateNewConnection( McGraphicsElement csFromPort, McGraphicsElement csToPort )
		{
			McGraphicsElement csElm = null;

			HySIdentifier csFromID, csToID;
			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;

			McStructConnection csConnect = null;

			if ( csFromPort == null || csToPort == null )
			{
				return null;
			}

			//ポートのIDを取得して、接続線を作成する
			csFromID = csFromPort.GetID();
			csToID = csToPort.GetID();

			if ( m_csPossessionElm == null)
			{
				//全体接続線
				csConnect = m_csMcStructInfo.AddInternalConnection(new HySID(""), csFromPort.GetParentElm().GetID(), csFromID, csToPort.GetParentElm().GetID(), csToID );
			}
			else if( csFromPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
					 csToPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
			{
				if( csFromPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN &&
					csToPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{
					//内部グループ接続線
					csConnect = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).AddInternalConnection(new HySID(""), csFromPort.GetParentElm().GetID(), csFromID, csToPort.GetParentElm().GetID(), csToID );
				}
				else if( csFromPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN )
				{
					//グループ中継入力接続線
					csConnect = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).AddExternalINConnection( new HySID(""), csFromID, csToPort.GetParentElm().GetID(), csToID );
				}
				else if( csToPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{
					//グループ中継出力接続線
					csConnect = ((McStructGroupElement)m_csPossessionElm.GetViewerElm()).AddExternalOUTConnection(new HySID(""), csFromPort.GetParentElm().GetID(), csFromID, csToID );
				}
			}

			if ( csConnect != null )
			{
				// The model reports which ports it actually used; each graphic port is re-bound to
				// that model port looked up through its parent's model element.
				csConnect.GetConnectionPort( ref csFromPortID, ref csToPortID );

				csFromPort.SetViewerPort(csFromPort.GetParentElm().GetViewerElm().GetPort(csFromPortID));
				csToPort.SetViewerPort(csToPort.GetParentElm().GetViewerElm().GetPort(csToPortID));

				//接続線のコネクタを作成する
				csElm = CreateGraphic( SymbolDrawKind.GENERAL_SYMBOL_CONNECTION, new HySObjectKind());
				csElm.SetViewerConnect( csConnect );
				csElm.AddPort(csFromPort);
				csElm.AddPort(csToPort);
				csElm.SetParentElm(m_csPossessionElm);
				m_csLineList.Add(csElm);
			}
			else
			{
				csElm = null;
			}

			return csElm;
		}

		/// <summary>
		/// Same branch choice as the scoped overload, but against an explicitly given group instead
		/// of m_csPossessionElm; the finished line is registered in that group's line list, not
		/// m_csLineList, and gets no parent.
		/// </summary>
		private McGraphicsElement CreateNewConnectionGroup(McGraphicsGroupElement csGroupElement, McGraphicsElement csFromPort, McGraphicsElement csToPort )
		{
			McGraphicsElement csElm = null;

			HySIdentifier csFromID, csToID;
			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;

			McStructConnection csConnect = null;

			if ( csGroupElement == null || csFromPort == null || csToPort == null )
			{
				return null;
			}

			//ポートのIDを取得して、接続線を作成する
			csFromID = csFromPort.GetID();
			csToID = csToPort.GetID();

			// As above, a relay-in to relay-out pair matches no branch and returns null.
			if( csFromPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN ||
				csToPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
			{
				if( csFromPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN &&
					csToPort.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{
					//内部グループ接続線
					csConnect = ((McStructGroupElement)csGroupElement.GetViewerElm()).AddInternalConnection(new HySID(""), csFromPort.GetParentElm().GetID(), csFromID, csToPort.GetParentElm().GetID(), csToID );
				}
				else if( csFromPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN )
				{
					//グループ中継入力接続線
					csConnect = ((McStructGroupElement)csGroupElement.GetViewerElm()).AddExternalINConnection( new HySID(""), csFromID, csToPort.GetParentElm().GetID(), csToID );
				}
				else if( csToPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{
					//グループ中継出力接続線
					csConnect = ((McStructGroupElement)csGroupElement.GetViewerElm()).AddExternalOUTConnection(new HySID(""), csFromPort.GetParentElm().GetID(), csFromID, csToID );
				}
			}

			if ( csConnect != null )
			{
				csConnect.GetConnectionPort( ref csFromPortID, ref csToPortID );

				csFromPort.SetViewerPort(csFromPort.GetParentElm().GetViewerElm().GetPort(csFromPortID));
				csToPort.SetViewerPort(csToPort.GetParentElm().GetViewerElm().GetPort(csToPortID));

				//接続線のコネクタを作成する
				csElm = CreateGraphic( SymbolDrawKind.GENERAL_SYMBOL_CONNECTION, new HySObjectKind());
				csElm.SetViewerConnect( csConnect );
				csElm.AddPort(csFromPort);
				csElm.AddPort(csToPort);

				csGroupElement.AddLineElement( csElm );
			
			}
			else
			{
				csElm = null;
			}

			return csElm;
		}
		#endregion

		#region privateメソッド

		/// <summary>グラフィック用の要素を作成する</summary>
		/// <param name="eKind">作成する要素の種類 </param>
		/// <param name="csDrawSubKind">作成する描画サブ単位の種類</param>
		/// <returns>作成した要素</returns>
		private McGraphicsElement CreateGraphic(SymbolDrawKind eKind, HySObjectKind csDrawSubKind )
		{
			// Maps the drawing kind to a graphic class: lines, relay ports (trans elements), the
			// two group kinds, and a plain element for everything else; only the plain element
			// receives the sub-kind.
			McGraphicsElement csElement = null; ;

			if( eKind == SymbolDrawKind.GENERAL_SYMBOL_CONNECTION )
			{
				csElement = new McGraphicsLineElement();
			}
			else if( eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN)
			{
				csElement = new McGraphicsTransElement( eKind );
			}
			else if( eKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT)
			{
				csElement = new McGraphicsTransElement( eKind );
			}
			//外部グループ化のとき
			else if(eKind == SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE )
			{
				csElement = new McGraphicsGroupElement( eKind );
			}
			//内部グループ化のとき
			else if(eKind == SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE)
			{
				csElement = new McGraphicsGroupElement( eKind );
			}
			//それ以外ならば
			else
			{
				csElement = new McGraphicsElement( eKind, csDrawSubKind );
			}

			return csElement;
		}

		/// <summary>指定した要素以下の子要素を作成する</summary>
		/// <param name="csViewElm">自分自身の要素の生成 </param>
		/// <param name="csPortList">親から渡された全ポートリスト </param>
		/// <returns>作成した要素</returns>
		private McGraphicsElement DecodeGraphic( McStructElement csViewElm, ref List<McGraphicsElement> csPortList )
		{
			// Builds the graphic for one model element recursively: nested group members first,
			// then the element's own ports, then, for groups, its internal connection lines. Every
			// port created is appended to csPortList, which is shared across the whole decode.
			McGraphicsElement csElement;
			McGraphicsElement csElementPort;
			McGraphicsElement csElementLine;
			int iCount;
			int iPortCount;

			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;
			HySID csID = new HySID("");

			SymbolDrawKind eKind;

			McStructElement csSubViewElm;
			McStructPort csSubViewPort;
			McStructConnection csSubViewConnect;

			HySObjectKind csDrawSubKind;

			bool bPortFind = false;

			eKind = csViewElm.GetSymbolDrawKind();
			csDrawSubKind = csViewElm.GetDrawSubKind();
			csElement = CreateGraphic( eKind, csDrawSubKind );
			csElement.SetViewerElm( csViewElm );

			if ( csElement.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE ||
				 csElement.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE )
			{
				//グループ化のとき、子要素の要素も作成してGROUP範囲の子要素に登録しておく
				for( iCount = 0; iCount < ((McStructGroupElement)(csViewElm)).GetElmCount(); iCount++ )
				{
					csSubViewElm = ((McStructGroupElement)(csViewElm)).GetElement( iCount );
					((McGraphicsGroupElement)csElement).AddElement( DecodeGraphic( csSubViewElm, ref csPortList ) );
				}
			}

			// Ports go both to the owning element and to the shared list so connections anywhere
			// later in the decode can find them.
			for( iCount = 0; iCount < csViewElm.GetPortCount(); iCount++ )
			{
				csSubViewPort = csViewElm.GetPort( iCount );
				eKind = csSubViewPort.GetSymbolDrawKind();
				csElementPort = CreateGraphic( eKind, new HySObjectKind() );
				csElementPort.SetViewerPort( csSubViewPort );

				csElementPort.SetParentElm(csElement);

				//要素情報のポート情報に登録しておく
				csElement.AddPort( csElementPort );

				//ポート情報をリストに登録しておく
				csPortList.Add( csElementPort );

			}

			// Group connections are resolved after this group's own ports are in the list, so
			// lines touching the group's relay ports connect.
			if ( csElement.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE ||
				 csElement.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE )
			{
				for( iCount = 0; iCount < ((McStructGroupElement)(csViewElm)).GetConnectionCount(); iCount++ )
				{
					bPortFind = false;
					csSubViewConnect = ((McStructGroupElement)(csViewElm)).GetConnection( iCount );
					csSubViewConnect.GetConnectionPort( ref csFromPortID, ref csToPortID );
					csElementLine = CreateGraphic( SymbolDrawKind.GENERAL_SYMBOL_CONNECTION, new HySObjectKind() );
					csElementLine.SetViewerConnect( csSubViewConnect );

					//通常接続線のポートのみ接続する
					for( iPortCount=0; iPortCount < csPortList.Count; iPortCount++ )
					{
						if( ! bPortFind && csPortList[iPortCount].Equal( csFromPortID ) )
						{
							csElementLine.AddPort(csPortList[iPortCount]);
							iPortCount = -1;
							bPortFind = true;
							continue;
						}
						else if( bPortFind && csPortList[iPortCount].Equal( csToPortID ) )
						{
							csElementLine.AddPort(csPortList[iPortCount]);
							break;
						}
					}

					csElementLine.SetElementName( csSubViewConnect.GetConnectionName() );

					((McGraphicsGroupElement)csElement).AddLineElement(csElementLine);
				}
			}

			return csElement;
		}

		/// <summary>構造体情報から、要素情報に入れ替える</summary>
		/// <param name="csStruct">ソース情報</param>
		/// <param name="csElmList">要素情報の TOP リスト</param>
		/// <param name="csLineList">要素情報の 接続線 リスト</param>
		private void DecodeViewerToGraphic( McStructInfo csStruct, List<McGraphicsElement> csElmList, List<McGraphicsElement> csLineList)
		{
			// Top-level elements are decoded in order with one shared port list, so top-level
			// connections can find ports of nested elements as well.
			long lCount;
			int iCount;
			bool bPortFind = false;
			McStructElement csViewElm;
			McStructConnection csViewLineElm;
			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;

			McGraphicsElement csElm;
			McGraphicsElement csLineElm;

			List<McGraphicsElement> csPortList = new List<McGraphicsElement>();

			for( lCount = 0; lCount < csStruct.GetElmCount(); lCount++ )
			{
				csViewElm = csStruct.GetElement( lCount );

				csElm = DecodeGraphic( csViewElm, ref csPortList );
				// Top-level graphics have no parent, matching what AddElement does with no
				// possession element.
				csElm.SetParentElm( null );
				csElmList.Add( csElm );
			}

			for( lCount = 0; lCount < csStruct.GetConnectionCount(); lCount++ )
			{
				bPortFind = false;
				csViewLineElm = csStruct.GetConnection( lCount );
				csViewLineElm.GetConnectionPort( ref csFromPortID, ref csToPortID );
				csLineElm = CreateGraphic( SymbolDrawKind.GENERAL_SYMBOL_CONNECTION, new HySObjectKind() );
				csLineElm.SetViewerConnect( csViewLineElm );

				//通常接続線のポートのみ接続する
				for( iCount=0; iCount < csPortList.Count; iCount++ )
				{
					if( ! bPortFind && csPortList[iCount].Equal( csFromPortID ) )
					{
						csLineElm.AddPort(csPortList[iCount]);
						iCount = -1;
						bPortFind = true;
						continue;
					}
					else if( bPortFind && csPortList[iCount].Equal( csToPortID ) )
					{
						csLineElm.AddPort(csPortList[iCount]);
						break;
					}
				}

				csLineElm.SetElementName(csViewLineElm.GetConnectionName());

				csLineList.Add(csLineElm);
			}
		}

		/// <summary>構造体情報から、要素情報に入れ替える</summary>
		/// <param name="csStruct">ソース情報</param>
		public void SetStructInfo(McStructInfo csStruct)
		{
			// Only the element and line lists are cleared; the selection list and possession
			// element keep whatever they held.
			m_csElmList.Clear();
			m_csLineList.Clear();

			m_csMcStructInfo = csStruct;

			//ソースから、データに変換する
			DecodeViewerToGraphic( csStruct, m_csElmList, m_csLineList );

			// シンボル読み込み時にポートの座標をセットする
			SetAllDecodePortPosition(m_csElmList, m_csLineList );

		}
		/// <summary>デコードした要素情報のポート(グループ要素以外の要素)の座標を整える</summary>
		/// <param name="csElmList">デコードした要素情報の 要素 リスト</param>
		/// <param name="csLineList">デコードした要素情報の 接続線 リスト</param>
		private void SetAllDecodePortPosition(List<McGraphicsElement> csElmList, List<McGraphicsElement> csLineList )
		{
			// For each top-level line, an end port whose X or Y is zero counts as unplaced. Unless
			// rotated -90 it is placed from its own owner; otherwise both ends are placed
			// together. Groups are then handled recursively. Here csFromPortParentElement holds
			// the port and csFromPortElement that port's owner.
			long lX = 0;
			long lY = 0;
			int iCount;

			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;

			McGraphicsElement csFromPortElement = null;;
            McGraphicsElement csToPortElement = null;;
			McGraphicsElement csFromPortParentElement;
			McGraphicsElement csToPortParentElement;

			for( iCount = 0; iCount < csLineList.Count; iCount++ )
			{
				csFromPortElement = null;
				csToPortElement = null;
				csLineList[iCount].GetPortID(ref csFromPortID, ref csToPortID );
				// Each line is looked up by the port IDs it reports, so both ports must have been
				// attached during decode.
				csFromPortParentElement = csLineList[iCount].GetPort( csFromPortID );
				csToPortParentElement = csLineList[iCount].GetPort( csToPortID );
				csFromPortElement = csFromPortParentElement.GetParentElm();
				csToPortElement = csToPortParentElement.GetParentElm();

				//接続線のFromPortが未設定なら
				csFromPortParentElement.GetPosition(ref lX, ref lY);
				// Example: a port at (120, 0) counts as unplaced because Y is zero, even though X
				// is set.
				if( lX == 0 || lY == 0 )
				{
					//Port1を90度回転した状態で無い場合は
					if( csFromPortParentElement.GetRotate() != HYM_DRAW_ANGLE_M90 )
					{
						//Port1基準のPort2の座標をセットする(Port2は未設定の場合が多い)
						ReSetPortPosition( csFromPortElement, csFromPortParentElement );
					}
					else
					{
						//Port1のグループ内、Port2ともどもから、（Port1とPort2がどちらも90度 回転の場合繋がらないため）
						//Port1、Port2の座標をセットする
						SetPortPosition( csFromPortElement, csFromPortParentElement, csToPortElement, csToPortParentElement );
					}
				}

				//接続線のTOPortが未設定なら
				csToPortParentElement.GetPosition(ref lX, ref lY);
				if( lX == 0 || lY == 0 )
				{
					//Port2を90度回転した状態で無い場合は
					if( csToPortParentElement.GetRotate() != HYM_DRAW_ANGLE_M90 )
					{
						//Port1基準のPort2の座標をセットする(Port2は未設定の場合が多い)
						ReSetPortPosition( csToPortElement, csToPortParentElement );
					}
					else
					{
						//Port1のグループ内、Port2ともどもから、（Port1とPort2がどちらも90度 回転の場合繋がらないため）
						//Port1、Port2の座標をセットする
						SetPortPosition( csFromPortElement, csFromPortParentElement, csToPortElement, csToPortParentElement );
					}
				}
			}
			// Top-level lines are done first, then each top-level group has its inside laid out.
			for( iCount = 0; iCount < csElmList.Count; iCount++ )
			{
				//要素がグループ化要素のとき
				if (csElmList[iCount].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE ||
					csElmList[iCount].GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE )
				{
					SetDecodePortPosition( (McGraphicsGroupElement)csElmList[iCount] );
				}
			}
		}
		/// <summary>デコードした要素情報のグループ要素のポートの座標を整える</summary>
		/// <param name="csElement">デコードした要素情報のグループ要素</param>
		private void SetDecodePortPosition( McGraphicsGroupElement csElement )
		{
			// Lays out ports on a group's internal lines, then recurses depth-first into nested
			// groups. A from-port of kind relay-in or a to-port of kind relay-out is tested on its
			// inner position and fixed by relaying out the whole group; other ports use the same
			// zero test and rotation choice as the top-level pass.
			long lX = 0;
			long lY = 0;
			long lInnerX = 0;
			long lInnerY = 0;
			int iCount;

			HySIdentifier csFromPortID = null;
			HySIdentifier csToPortID = null;

			McGraphicsElement csFromPortElement = null;;
			McGraphicsElement csToPortElement = null;;
			McGraphicsElement csFromPortParentElement;
			McGraphicsElement csToPortParentElement;

			for( iCount = 0; iCount < csElement.GetLineElmCount(); iCount++ )
			{
				csFromPortElement = null;
				csToPortElement = null;
				csElement.GetLineElement(iCount).GetPortID(ref csFromPortID,ref csToPortID );

				csFromPortParentElement = csElement.GetLineElement(iCount).GetPort( csFromPortID );
				csToPortParentElement = csElement.GetLineElement(iCount).GetPort( csToPortID );

				csFromPortElement = csFromPortParentElement.GetParentElm();
				csToPortElement = csToPortParentElement.GetParentElm();

				if( csFromPortParentElement.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN )
				{
					csFromPortParentElement.GetPosition(ref lX, ref lY);
					if( lX == 0 || lY == 0 )
					{
						if( csFromPortParentElement.GetRotate() != HYM_DRAW_ANGLE_M90 )
						{
							ReSetPortPosition( csFromPortElement, csFromPortParentElement );
						}
						else
						{
							SetPortPosition( csFromPortElement, csFromPortParentElement, csToPortElement, csToPortParentElement );
						}
					}
				}
				else
				{
					((McGraphicsTransElement)csFromPortParentElement).GetInnerPosition(ref lInnerX, ref lInnerY);
					if( lInnerX == 0 || lInnerY == 0 )
					{
						// An inner position with a zero coordinate means the relay port has no
						// place inside the group yet.
						ReSetGroupMemberPosition( csElement, csFromPortParentElement );
					}
				}

				if( csToPortParentElement.GetSymbolDrawKind() != SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT )
				{

					csToPortParentElement.GetPosition(ref lX, ref lY);
					if( lX == 0 || lY == 0 )
					{
						if( csToPortParentElement.GetRotate() != HYM_DRAW_ANGLE_M90 )
						{
							ReSetPortPosition( csToPortElement, csToPortParentElement );
						}
						else
						{
							SetPortPosition( csFromPortElement, csFromPortParentElement, csToPortElement, csToPortParentElement );
						}
					}
				}
				else
				{
					((McGraphicsTransElement)csToPortParentElement).GetInnerPosition(ref lInnerX, ref lInnerY);
					if( lInnerX == 0 || lInnerY == 0 )
					{
						ReSetGroupMemberPosition( csElement, csToPortParentElement );
					}
				}
			}

			// Recursion covers groups nested at any depth inside this group.
			for( iCount = 0; iCount < csElement.GetElmCount(); iCount++ )
			{
				//要素がグループ化要素のとき
				if (csElement.GetElement(iCount).GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE ||
					csElement.GetElement(iCount).GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE )
				{
					SetDecodePortPosition( (McGraphicsGroupElement)csElement.GetElement(iCount) );
				}
			}
		}
		
		/// <summary>構造体情報を返す</summary>
		public McStructInfo GetStructInfo()
		{
			// Returns the same model object passed to SetStructInfo, including any elements and
			// connections added through this manager since.
			return m_csMcStructInfo;
		}

		#endregion
	}
}
