/*
 * Binds a calculation model to a simulation element. When the element's ID matches the requested
 * one, it pushes property settings and initial values from a McModelInfo into the model held in
 * m_csCalModel. SetProperty does this for a normal run and SetOnlineProperty for an online run.
 * Both follow the same steps: match the ID, check that a model exists, apply properties inside a
 * try, then apply initial data. Exceptions caught from the guarded model calls are logged to both
 * HySLog and McLog and become a false return instead of propagating. CreateOutData picks the
 * output data object the element produces, based on the model's type.
 */
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using HSTools = MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreImpl.Controller
{
	//--------------------------------------------------------------------------
	/// <summary>
	/// śļ•śäēŚįäśÄãśÄƶśÜöśćĀśÖŅśúęśŅÜśāļśüŹśõĹśÄąÔĹ¨ŚįÖśä≤ŚÖíŚįÉÔŅĹE
	/// </summary>	
	//--------------------------------------------------------------------------
	public class McCalElement : McCmnElement
	{
		#region publicÔĹßśĄĮęôŚ§īŚļīśĖá

		//----------------------------------------------------------------------
		/// <summary>
		/// ŚŹĖŚß£­öׄśÄõśüŹśõĹśÄą
		/// </summary>
		//----------------------------------------------------------------------
		public McCalElement()
		{
			return;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// ŚŹĖŚß£ś†ľśúęśŅÜśāļśüŹśõĹśÄą
		/// </summary>
		/// <param name="csID"></param>
		//----------------------------------------------------------------------
		public McCalElement(HySIdentifier csID) : base(csID)
		{
			return;
		}

		#endregion

		#region internalÔĹßśĄĮęôŚ§īŚļīśĖá
		//----------------------------------------------------------------------
		/// <summary>
		/// chilled„ĀłŚÜó„Éé„Éľ„ÉČśÉõśö¶śßļśÜĖśā≥śÄÖśÜöśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ßÔĹ¨ŚįÖśä≤ŚÖíŚįÉÔŅĹE
		/// </summary>
		/// <param name="csElmID">Ť≠ā„Ā≠śöćśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ßÔĹ¨ŚįÖśÜōśéŹśąőśõĻśÜöśćĀśÖóśě£śÄúśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄąID</param>
		/// <param name="csMdlInfo">chilled„ĀłŚÜó„Éé„Éľ„ÉČśÉõśö¶śßļśÜĖśā≥śÄÖśÜöśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ß</param>
		/// <param name="csErrorInfo">ŚāȶćȶWśēƶȍáśįÖę∇śāļśÜļśÜįŚ§įśē∑śēㆍÜśÄÖśÜöśćĀśÖĹśÜěśõĻśÜöśćĀśÖóśě£</param>
		//----------------------------------------------------------------------
		internal override bool SetProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo)
		{
			// Starts false, so a call for a different element ID returns false and leaves the
			// model untouched.
			bool bRet = false;

			//ťÜįś̶ñśŹĚıśāļśÜļśÜįŚ§äśÉĻśáôśģłŚ§īŚļīśĖáťłĄśáľśÉúśįÖśął\ŚįÖśź∂
			if (m_csID.Equals(csElmID) == true)
			{
				// From here the result stays true unless a guarded model call throws; a missing
				// model is reported through csErrorInfo rather than through the return value.
				bRet = true;

				#region {śÄģśŹčśęöśįÖś≠ďŚĮõśāļśÜłśąőśúęśŅÜśāļśüŹśõĹśÄą

				//## čŅĖśāļśüŹśõĹśÄąśĖáś≤Ä≥śüŹśõĹśÄą ##
				if (m_csCalModel != null)
				{
					//PropertyśĖáśēčŚÖíæÜÔŅĹE≠ŚěćśÉõśö¶śßļśÜĖśżį»∑ŚüÄśŹčśáīśÄĹśÉÖśö¶Ť™ů„Ā§„ĖäśÜČśįÖśįÖśČ∂śąěśčüŚļ∏śēģ
					McPropertyInfoRoot csPropInfo = csMdlInfo.GetPropertyInfo();
					// A null property block is skipped without error, so initial data can still be
					// applied on its own.
					if (csPropInfo != null)
					{
						//„Éó„É≠„Éź„ÉÜŚįÖśā≥ťčíś§úśąāśÄ®„ĄŖśÜČśįÖ
						try
						{
							// Properties are applied before the initial-data step below, so that
							// step runs against a model that is already configured.
							m_csCalModel.SetProperty(csPropInfo);
						}
						catch (System.Exception csEx)
						{
							// The model's ToString goes into the message so it identifies which
							// model failed; the exception is not rethrown.
							MiteTro.HYSSOP.CoreImpl.HSTools.HySLog.LogOut(HSTools.HySLog.ONLINE, "McCalElement::SetProperty", "SetProperty " + Properties.BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + Properties.BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + csEx.Message);
							// The debug log also records the model's simulation time and this
							// element's ID, which places the failure within a run.
							Tool.McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), Tool.McLog.SYSTEM, " SetProperty Exception Catch", Properties.BelvolorImplResources.STATEMENT_IN_CLASS + " (" + m_csCalModel.ToString() + ") :: " + csEx.Message);

							// A failed property step still falls through to the initial-data step;
							// only the return value records the failure.
							bRet = false;
						}
					}

					//InitialśÉ∑ŚłÜ≈ĒśÉõśö¶śßļśÜĖśżį»∑ŚüÄśŹčśáīśÄĹśÉÖśö¶Ť™ů„Ā§„ĖäśÜČśįÖśįÖśČ∂śąěśčüŚļ∏śēģ
					McPropertyInfoRoot csInitialInfo = csMdlInfo.GetInitialInfo();
					// Initial data is read whether or not the property step succeeded; a null
					// block means no initialization happens at all.
					if (csInitialInfo != null)
					{
						// Initial data is preset first and SimInitialize runs after it, so the
						// model initializes from the values just stored; these two calls sit
						// outside the try, so their exceptions reach the caller.
						PresetInitializeData(csInitialInfo);
						SimInitialize();
					}
				}
				else
				{
					((Data.StructInfo.McStructCheckData)csErrorInfo).AddCheckData(m_csID, new HySObjectKind(""), McDefine.MessageLevel.Error, new HySString("Element have not model"));
				}
				#endregion

			}
			return bRet;
		}

		/////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// chilled„ĀłŚÜó„Éé„Éľ„ÉČśÉõśö¶śßļśÜĖśā≥śÄÖśÜöśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ß
		/// </summary>
		/// <param name="csElmID">Ť≠ā„Ā≠śöćśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ßÔĹ¨ŚįÖśÜōśéŹśąőśõĻśÜöśćĀśÖóśě£śÄúśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄąID</param>
		/// <param name="csMdlInfo">chilled„ĀłŚÜó„Éé„Éľ„ÉČśÉõśö¶śßļśÜĖśā≥śÄÖśÜöśćĀśÖłśēƶ͆Ě€Ãśā§śÜČ™™ß</param>
		/// <param name="csErrorInfo">ŚāȶćȶWśēƶȍáśįÖę∇śāļśÜļśÜįŚ§įśē∑śēㆍÜśÄÖśÜöśćĀśÖĹśÜěśõĻśÜöśćĀśÖóśě£</param>
		/////////////////////////////////////////////////////////////////////////
		internal override bool SetOnlineProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo)
		{
			// Same contract as SetProperty: false for a non-matching ID, and true on a match
			// unless one of the guarded model calls throws.
			bool bRet = false;

			//ťÜįś̶ñśŹĚıśāļśÜļśÜįŚ§äśÉĻśáôśģłŚ§īŚļīśĖáťłĄśáľśÉúśįÖśął\ŚįÖśź∂
			if (m_csID.Equals(csElmID) == true)
			{
				bRet = true;

				#region {śÄģśŹčśęöśįÖś≠ďŚĮõśāļśÜłśąőśúęśŅÜśāļśüŹśõĹśÄą

				//## čŅĖśāļśüŹśõĹśÄąśĖáś≤Ä≥śüŹśõĹśÄą ##
				if (m_csCalModel != null)
				{
					//PropertyśĖáśēčŚÖíæÜÔŅĹE≠ŚěćśÉõśö¶śßļśÜĖśżį»∑ŚüÄśŹčśáīśÄĹśÉÖśö¶Ť™ů„Ā§„ĖäśÜČśįÖśįÖśČ∂śąěśčüŚļ∏śēģ
					McPropertyInfoRoot csPropInfo = csMdlInfo.GetPropertyInfo();
					if (csPropInfo != null)
					{
						//„Éó„É≠„Éź„ÉÜŚįÖśā≥ťčíś§úśąāśÄ®„ĄŖśÜČśįÖ
						try
						{
							// The online path calls the model's SetOnlineProperty in place of
							// SetProperty; the rest of the flow mirrors the offline path.
							m_csCalModel.SetOnlineProperty(csPropInfo);
						}
						catch (System.Exception csEx)
						{
							MiteTro.HYSSOP.CoreImpl.HSTools.HySLog.LogOut(HSTools.HySLog.ONLINE, "McCalElement::SetOnlineProperty", "SetOnlineProperty" + Properties.BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + Properties.BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + csEx.Message);
                            Tool.McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), Tool.McLog.SYSTEM, " SetOnlineProperty Exception Catch", Properties.BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + csEx.Message);

							// As in SetProperty, a failure here does not stop OnlineInitialize
							// from running below.
							bRet = false;
						}
					}

					//InitialiześÉ∑ŚłÜ≈ĒśÉõśö¶śßļśÜĖśżį»∑ŚüÄśŹčśáīśÄĹśÉÖśö¶Ť™ů„Ā§„ĖäśÜČśįÖśįÖśČ∂śąěśčüŚļ∏śēģ
					McPropertyInfoRoot csInitialInfo = csMdlInfo.GetInitialInfo();
					if (csInitialInfo != null)
					{
						//„ā™„É≥ÔŅĹEą„É≥ÔŅĹEěŚúīśēƶ͆ŚáļśįŅśÜļśźąśź°śąłśüŹśõĹśÄą
						try
						{
							// Replaces the preset-and-SimInitialize pair of the offline path. The
							// initial data and this element's receive and send lists are passed by
							// ref, so the model may replace any of them, and the element keeps
							// whatever the model leaves there.
							m_csCalModel.OnlineInitialize(ref csInitialInfo, ref m_csReceiveInfoList, ref m_csSendInfoList);
						}
						catch (System.Exception csEx)
						{
							MiteTro.HYSSOP.CoreImpl.HSTools.HySLog.LogOut(HSTools.HySLog.ONLINE, "McCalElement::SetOnlineProperty", "OnlineInitialize " + Properties.BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + Properties.BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + csEx.Message);
							Tool.McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), Tool.McLog.SYSTEM, " OnlineInitialize Exception Catch", Properties.BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + csEx.Message);

							// Each of the two guarded calls can set the result to false on its
							// own; a success in one does not undo a failure in the other.
							bRet = false;
						}
					}
				}
				else
				{
					((Data.StructInfo.McStructCheckData)csErrorInfo).AddCheckData(m_csID, new HySObjectKind(""), McDefine.MessageLevel.Error, new HySString("Element have not model"));
				}
				#endregion

			}
			return bRet;
		}
		#endregion

		#region śÄęśĖáŚĎ™ś≠ĆÔŅĹE°
		//----------------------------------------------------------------------
		/// <summary>
		/// Ť®ąÁģó„É¢„Éá„ÉęăĀĆšłłÔŅĹEúÄťĀēborder„Éá„Éľ„āŅ„āí„Éé„ĀĺśõĻśÜöśćĀśÖļ≥śÄąśÄ®„ĄŖśÜČśįÖśįÖśČ∂śąěśčüŚļ∏śēģ
		/// </summary>
		//----------------------------------------------------------------------
		public override McCmnElementOutData CreateOutData()
		{	
			// Only a McIOCtlModlBase model builds its own output object. Any other model type gets
			// a new McCalElementOutData, and so does a null m_csCalModel, because the is test is
			// false for null.
			if (m_csCalModel is Interface.Model.McIOCtlModlBase)
			{
				return m_csCalModel.CreateOutData();
			}
			else
			{
				return new Data.FileIO.McCalElementOutData();
			}
		}
		#endregion


	}
}
