/*
 * Manages the monitor windows for one model: a template form, an optional held form, and a table
 * of per-element windows keyed by the element ID's string. EventCallback is the entry point. A
 * display notice creates a window from the held form or a clone of the template, initializes it,
 * gives it the stored result container and shows it. Hide, close, activation and model-close
 * notices then act on one window or on all of them. Closing a window sends a close notice back to
 * the simulator kind that opened it. SetDispEventData must run first, since it creates the window
 * table.
 */
using System;
using System.Collections;

using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using System.Collections.Generic;

namespace MiteTro.HYSSOP.CoreImpl.HSViewer
{
	public class HySMoniterScreen : HySScreenBase
	{
		
		/// <summary>
		/// GetViewFormID rewrites a single "ANY" pattern to LINE_GRAPH_SINGLE_CELL_SERIAL.
		/// </summary>
		public static readonly HySID LINE_GRAPH_SINGLE_CELL_ANY		= new HySID("ANY");
		public static readonly HySID LINE_GRAPH_SINGLE_CELL_SERIAL	= new HySID("TimeSeriesSingleCellLineGraph" + HySDefine.DISP_FORM_MONITER );
		public static readonly HySID LINE_GRAPH_D1_CELL_SERIAL		= new HySID("TimeSeriesD1CellLineGraph" + HySDefine.DISP_FORM_MONITER);

		public static readonly HySID HYETO_GRAPH_RAIN_SERIAL		= new HySID("TimeSeriesSingleRainCellHyetoGraph" + HySDefine.DISP_FORM_MONITER);
		public static readonly HySID HYETO_GRAPH_SINGLE_CELL_SERIAL	= new HySID("TimeSeriesSingleCellHyetoGraph"	+ HySDefine.DISP_FORM_MONITER);
		public static readonly HySID HYETO_GRAPH_D1_CELL_SERIAL		= new HySID("TimeSeriesD1CellHyetoGraph"		+ HySDefine.DISP_FORM_MONITER);

		public static readonly HySID RIVERBED_SHAPE_SINGLE_CELL_SERIAL	= new HySID("TimeSeriesSingleCellRiverbedShape"	+ HySDefine.DISP_FORM_MONITER);
		public static readonly HySID RIVERBED_SHAPE_D1_CELL_SERIAL		= new HySID("TimeSeriesD1CellRiverbedShape"		+ HySDefine.DISP_FORM_MONITER);


		/// <summary>
		/// Template form: new windows are cloned from it unless a held form is waiting, and events
		/// the screen does not handle itself are forwarded to it.
		/// </summary>
		private	HySMoniterFormIF					m_csForm;
		/// <summary>
		/// Form from a second or later SetViewForm call, used once for the next new window and then
		/// cleared.
		/// </summary>
		private	HySMoniterFormIF					m_csForm_Hold;
		/// <summary>
		/// Open windows keyed by the element ID's ToString(); null until SetDispEventData, and
		/// again after Terminate or a model close.
		/// </summary>
		private	Hashtable							m_csFormTbl;
		/// <summary>
		/// Result container from the last CMND_DISP_SCREEN event, given to each window as it is
		/// created.
		/// </summary>
		protected	HySContainer					m_csContainer;
		protected	HySDispBusiProcedureCtlInfo		m_csDBPCtlInfo;




		public override HySKind GetViewKind()
		{
			return HySDefine.DISP_FORM_MONITER;
		}
		public override bool EqualViewKind( HySKind csViewKindID )
		{
			return HySDefine.DISP_FORM_MONITER.Equals( csViewKindID );
		}

		/// <summary>
		/// Only the template is initialized here; table windows are initialized one by one through
		/// Initialize(HySID) as they are added.
		/// </summary>
		public override void  Initialize()
		{
			if ( m_csForm != null )
			{
				m_csForm.SetScreen( this );
				m_csForm.Initialize();
			}
		}
		public virtual void  Initialize( HySID csElementID )
		{
			if ( m_csFormTbl != null )
			{
				string sKey = csElementID.ToString();
				if ( m_csFormTbl[sKey] != null )
				{
					( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).SetScreen( this );
					( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Initialize();
				}
			}
		}
		/// <summary>
		/// Every table window is terminated before the template, and any exception is swallowed;
		/// the table is dropped even when nothing was terminated.
		/// </summary>
		public override void  Terminate()
		{
			if ( m_csForm != null && m_csFormTbl != null )
			{
				try
				{
					if ( m_csFormTbl.Count > 0 )
					{
						foreach (string sKey in m_csFormTbl.Keys)
						{
							( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Terminate();
						}
					}
					m_csForm.Terminate();
				}
				catch
				{
				}
			}
			m_csFormTbl = null;
		}
		public override void  ShowScreen()
		{
		}
		public virtual void  ShowScreen( HySID csElementID)
		{
			if ( m_csFormTbl != null )
			{
				string sKey = csElementID.ToString();
                if (m_csFormTbl[sKey] != null)
                {
                    ((HySMoniterFormIF)(m_csFormTbl[sKey])).Show();
                }
				sKey = null;
			}
		}
		public override void  HideScreen()
		{
			if ( m_csForm != null && m_csFormTbl != null && m_csFormTbl.Count > 0 )
			{
				try
				{
					foreach (string sKey in m_csFormTbl.Keys)
					{
						( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Hide();
					}
				}
				catch
				{
				}
			}
		}
		public virtual void  HideScreen( HySID csElementID)
		{
			if ( m_csFormTbl != null )
			{
				string sKey = csElementID.ToString();
				if ( m_csFormTbl[sKey] != null )
				{
					( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Hide();
				}
				sKey = null;
			}
		}
		public override void  RenewScreen()
		{
			if ( m_csForm != null && m_csFormTbl != null && m_csFormTbl.Count > 0 )
			{
				try
				{
					foreach (string sKey in m_csFormTbl.Keys)
					{
						( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Renew();
					}
				}
				catch
				{
				}
			}
		}
		public virtual void  RenewScreen( HySID csElementID)
		{
			if ( m_csFormTbl != null )
			{
				string sKey = csElementID.ToString();
				if ( m_csFormTbl[sKey] != null )
				{
					( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Renew();
				}
				sKey = null;
			}
		}
		public override void  CloseScreen()
		{
			if ( m_csForm != null && m_csFormTbl != null && m_csFormTbl.Count > 0 )
			{
				try
				{
					foreach (string sKey in m_csFormTbl.Keys)
					{

						// Kind and ID are read before Close so the close notice can still name the
						// window's origin.
						HySKind csKind	= ( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).GetFromSimKind();
						HySID	csID	= ( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).GetID() as HySID;

						( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Close();

						PutScreenCloseNotification( csKind, csID);

					}
					// Cleared after the loop because a Hashtable cannot be changed while it is
					// being enumerated.
					m_csFormTbl.Clear();
				}
				catch
				{
				}
			}
			
		}
		public virtual void  CloseScreen( HySID csElementID)
		{
			if ( m_csFormTbl != null )
			{
				string sKey = csElementID.ToString();
				if ( m_csFormTbl[sKey] != null )
				{

					HySKind csKind = ( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).GetFromSimKind();
					HySID	csID	= ( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).GetID() as HySID;

					( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).Close();

					PutScreenCloseNotification( csKind, csID);

					// Removing the entry lets a later display notice for the same ID create a
					// fresh window.
					m_csFormTbl.Remove( sKey );
				}
				sKey = null;
			}
		}
		/// <summary>
		/// Tells the simulator kind that opened the window (csFromSimKind) that the window for
		/// csElementID closed; the notice comes from the common display business procedure.
		/// </summary>
		public virtual void  PutScreenCloseNotification( HySKind csFromSimKind, HySID csElementID)
		{
			HySEventObject	csNewEvent = new HySEventObject( HySSysEvent.OBJID_VIEWER, HySEventObject.NOTICE_DISPLY_OK );
			csNewEvent.SetFromSimKind( HySDefine.COMMON_DISP_BUSIPROCEDURE );
			csNewEvent.SetToSimKind( csFromSimKind );
			csNewEvent.SetSuppID( csElementID );
			csNewEvent.SetSubEventNo( HySDispDefine.NOTICE_SCREEN_CLOSE );
			PutEvent( csNewEvent );
		}
		public override void  InitiateScreen()
		{
			if ( m_csForm != null && m_csFormTbl != null && m_csFormTbl.Count > 0 )
			{
				try
				{
					foreach (string sKey in m_csFormTbl.Keys)
					{
						( ( HySMoniterFormIF ) ( m_csFormTbl[sKey] ) ).InitiateScreen();
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// The element ID is taken from the event's response info, the owning model from its
		/// supplementary ID, and a display notice's sub data holds the simulator kind that asked
		/// for the window.
		/// </summary>
		public override bool EventCallback( HySSysEvent csEvent )
		{
			bool bResult = true;
			HySEventObject		csEOP		= ( HySEventObject ) csEvent;
			long				lEvent_No	= csEOP.GetEventNo();
			HySID				csSuppID	= csEOP.GetSuppID();
			HySObjectKind		csToKind	= ( HySObjectKind ) csEOP.GetToSimKind();
			HySID				csResID		= (HySID) csEOP.GetResponseInfo();
			long				lSubEvent_No= csEOP.GetSubEventNo();
			if ( lEvent_No == HySEventObject.CMND_DISP_SCREEN )
			{
				m_csContainer = ((HySEventObject)csEvent).GetSubData() as HySContainer ;
				if ( m_csContainer is HySDataContainer )
				{
					m_csDBPCtlInfo = m_csContainer.GetData( HySDispDefine.DISPCTL_INFO_KEYS )as HySDispBusiProcedureCtlInfo;
				}
			}
			else if ( lEvent_No == HySEventObject.CMND_DISPLY_COMMON)
			{
				if ( lSubEvent_No == HySDispDefine.NOTICE_FROM_DISPLAY )
				{
					if ( csResID != null )
					{
						// A window is built only once per element ID; later display notices for
						// that ID just show it again.
						if ( m_csFormTbl[ csResID.ToString() ] == null )
						{
							HySMoniterFormIF	csNewForm = null;
							if ( m_csForm_Hold != null ) {
								csNewForm = m_csForm_Hold;
								m_csForm_Hold = null;
								// A held form is not a clone, so it is given the lowest free form
								// number; a clone keeps whatever the template carries.
								csNewForm.SetFormNumber( GetFormNumber() );
							}else{
								csNewForm = ( HySMoniterFormIF )m_csForm.Clone();
							}

							csNewForm.SetID( csResID );
								
							csNewForm.SetFromSimKind( ( HySKind)csEOP.GetSubData() );
							m_csFormTbl.Add( csResID.ToString(), csNewForm );
							// Runs after the table add, because Initialize(HySID) looks the window
							// up by key.
							Initialize( csResID );
							csNewForm.SetDispResultData( m_csContainer );
						}
						ShowScreen( csResID );
					}else{
			  			ShowScreen();
					}
				}else if( lSubEvent_No == HySDispDefine.NOTICE_SCREEN_HIDE )
				{
					if ( csResID != null )
					{
						if ( m_csFormTbl[ csResID.ToString() ] is HySMoniterFormIF )
						{
							HideScreen( csResID );
						}
					}else{
			  			HideScreen();
					}
				}else if( lSubEvent_No == HySDispDefine.NOTICE_SCREEN_CLOSE)
				{
					if ( csResID != null )
					{
						// An empty ID string closes every window, as a null ID does.
						if ( csResID.ToString().Length >0 )
						{
							if ( m_csFormTbl[ csResID.ToString() ] is HySMoniterFormIF )
							{
								CloseScreen( csResID );
							}
						}else{
					  		CloseScreen();
						}
					}else{
			  			CloseScreen();
					}
				}else if ( lSubEvent_No == HySDispDefine.NOTICE_ACTIVE_EVENT ) 
				{
					// Activation of this model shows the named window, or renews all when none is
					// named; activation of any other model hides all of this model's windows.
					if (m_csID.Equals(csSuppID))
					{
						if ( csResID != null )
						{
							ShowScreen( csResID );
						}
						else
						{
							RenewScreen();
						}
					}else{
						HideScreen();
					}
				}
				else if ( lSubEvent_No == HySDispDefine.NOTICE_MODEL_CLOSE)
				{
					// Model close shuts every window and the template, drops the table, and
					// announces CMND_CLOSE_SCREEN with this view kind to this screen's own
					// simulator kind.
					if (m_csID.Equals(csSuppID))
					{
						CloseScreen();
						m_csForm.Close();
						m_csFormTbl = null;
						HySEventObject _csEOP = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN);
						_csEOP.SetToSimKind(m_csSimKindID);
						_csEOP.SetSuppID(m_csID);
						_csEOP.SetData(GetViewKind());
						_csEOP.SetSubEventNo(HySDispDefine.NOTICE_SCREEN_CLOSE);
						PutEvent(_csEOP);
					}
				}else{
					// Other common-display notices go to the template and, when they belong to
					// this model, to each open window too.
					if ( m_csForm != null )
					{
						bResult = m_csForm.EventCallback( csEvent );
					}
					// The windows of this model's elements get the notice too (calculation end).
					if ( m_csFormTbl != null && m_csID.Equals( csSuppID ) )
					{
						foreach ( HySMoniterFormIF csWindow in m_csFormTbl.Values )
						{
							csWindow.EventCallback( csEvent );
						}
					}
				}
			}else if ( lEvent_No == HySEventObject.CMND_CLOSE_SCREEN )
			{
				// Same close-and-announce sequence as a model-close notice, but without checking
				// which model the event is for.
				CloseScreen();
				m_csForm.Close();
				m_csFormTbl = null;
				HySEventObject csNewEvent = new HySEventObject( HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN);
				csNewEvent.SetToSimKind(m_csSimKindID);
				csNewEvent.SetSuppID( m_csID );
				csNewEvent.SetData( GetViewKind() );
				csNewEvent.SetSubEventNo( HySDispDefine.NOTICE_SCREEN_CLOSE );
				PutEvent(csNewEvent);
			}else{
				bResult = m_csForm.EventCallback( csEvent );
			}

			return bResult;
		}
		public override void  SetDispEventData( HySSysEvent csEvent )
		{
			// Any earlier table is replaced by an empty one before the event is dispatched.
			m_csFormTbl = new Hashtable();
			if ( m_csForm != null )
			{
				EventCallback( csEvent );
			}
		}
		public override void  SetViewForm( HySViewForm csViewForm )
		{
			// The first form becomes the template; any later one is held for the next window only.
			if ( m_csForm == null ){
				m_csForm = csViewForm as HySMoniterFormIF;
			}else{
				m_csForm_Hold = csViewForm as HySMoniterFormIF;
			}
		}

		/// <summary>
		/// Returns the smallest positive number no window uses, or 1 with no windows. For used
		/// numbers {1,2,4}: 1 and 2 match their positions, pushing the candidate to 3; 4 does not
		/// match position 3, so 3 is returned. For {1,2} the loop ends with 3.
		/// </summary>
		private long GetFormNumber()
		{
			long	lNumber = 1;
			if ( m_csFormTbl != null && m_csFormTbl.Count > 0 )
			{
				List< long > csNumberList = new List<long>();
				foreach (string sKey in m_csFormTbl.Keys)
				{
					long	l = (( HySMoniterFormIF ) ( m_csFormTbl[sKey] )).GetFormNumber();
					// Zero or negative numbers count as unassigned and are ignored.
					if( l > 0 ){
						csNumberList.Add( l );
					}
				}
				csNumberList.Sort();
				for ( int i = 0; i < csNumberList.Count; i++ ){
					if( csNumberList[i] != i + 1 ){
						lNumber = i + 1;
						break;
					}else{
						lNumber = (csNumberList[i] + 1);
					}
				}
				csNumberList = null;
			}
			return lNumber;
		}
		
		/// <summary>
		/// Maps a list of pattern IDs to a monitor form ID. One entry is returned as it is, except
		/// that "ANY" becomes the single-cell line graph ID and an empty ID string gives null. Two
		/// entries give the rain hyetograph ID only when one is the rain ID and the other is a
		/// single or D1 cell hyetograph ID. Every other case gives null.
		/// </summary>
		public static HySID GetViewFormID( HySDataLinkedList csPatternID )
		{
			HySID	csID = null;
			if ( csPatternID != null )
			{
				if ( csPatternID.GetCount() == 1 )
				{
					csID	= csPatternID.GetFirstData() as HySID;
					if ( csID.Equals( LINE_GRAPH_SINGLE_CELL_ANY )){
						csID = LINE_GRAPH_SINGLE_CELL_SERIAL;
					}
					if ( csID.ToString().Length <= 0 ){
						csID = null;
					}
				}
				else if ( csPatternID.GetCount() == 2 ){
					bool	bRain = false;
					bool	bCell = false;
					for( long i = 0; i < csPatternID.GetCount(); i++ ){
						HySID	csTempID = csPatternID.GetData( i ) as HySID;
						if ( csTempID != null ){
							if (  HYETO_GRAPH_SINGLE_CELL_SERIAL.Equals( csTempID ) ||
								  HYETO_GRAPH_D1_CELL_SERIAL.Equals( csTempID ) ){
								bCell = true;
							}else if ( HYETO_GRAPH_RAIN_SERIAL.Equals( csTempID ))
							{
								bRain = true;
							}
						}
					}
					// Both flags are needed, so a pair like rain plus line graph gives null.
					if ( bRain ){
						if ( bCell ){
							csID = HYETO_GRAPH_RAIN_SERIAL;
						}
					}

				}
			}
			return csID;
		}

	}
}
