/*
 * Passes debug lifecycle and notification calls to one replaceable agent held in a static field. A
 * do-nothing agent is installed at start-up and whenever null is given, so the field is never
 * null. Every exception thrown by the agent is swallowed.
 */
namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	/// <summary>
	/// デバッグ用エージェント
	/// </summary>
	public static class HySDebugAgent
	{
		static HySDebugAgent()
		{
			m_csAgent = new HySDebugNullAgent();
		}

		/// <summary>
		/// Passing null restores the do-nothing agent rather than storing null.
		/// </summary>
		public static void SetDebugAgent( HySDebugAgentIF csAgent )
		{
			if ( csAgent != null )
			{
				m_csAgent = csAgent;
			}
			else
			{
				m_csAgent = new HySDebugNullAgent();
			}
		}

		public static void Startup()
		{
			try
			{
				m_csAgent.Startup();
			}
			catch
			{
			}
		}

		public static void EnvironmentInfoNotify( object csEnvironmentInfo )
		{
			try
			{
				m_csAgent.EnvironmentInfoNotify( csEnvironmentInfo );
			}
			catch
			{
			}
		}

		public static void MonitorDataNotify( object csDataContainer )
		{
			try
			{
				m_csAgent.MonitorDataNotify( csDataContainer );
			}
			catch
			{
			}
		}

		public static void Terminate()
		{
			try
			{
				m_csAgent.Terminate();
			}
			catch
			{
			}
		}

		private static HySDebugAgentIF m_csAgent;
	}

	/// <summary>
	/// NullAgent
	/// </summary>
	class HySDebugNullAgent : HySDebugAgentIF
	{
		public void Startup()
		{
		}

		public void Terminate()
		{
		}

		public void EnvironmentInfoNotify( object csEnvironmentInfo )
		{
		}

		public void MonitorDataNotify( object csDataContainer )
		{
		}
	}
}
