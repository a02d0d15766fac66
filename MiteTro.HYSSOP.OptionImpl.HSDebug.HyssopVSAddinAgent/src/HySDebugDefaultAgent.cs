/*
 * Sends debug data to the "addin" IPC service as BinaryFormatter bytes. Startup creates the client
 * port; environment info is sent at once on the caller's thread. Monitor data is only stored in a
 * shared field, which a background thread serializes and resends every two seconds. One lock
 * guards both that field and the thread reference. Terminate clears the field so the thread exits,
 * then waits for it. Every failure is silently swallowed.
 */
using System;
using System.Linq;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSCommunicationTool.HyssopDotNetIpcTool;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;

namespace MiteTro.HYSSOP.OptionImpl.HSDebug.HyssopVSAddinAgent
{
    /// <summary>
    /// 디버그 기본 에이전트
    /// </summary>
    public class HySDebugDefaultAgent : HySDebugAgentIF
    {
        /// <summary>
        /// 기동합니다.
        /// </summary>
        public void Startup()
        {
            // A failure to create the port is ignored, so later sends may also fail quietly.
            try
            {
                // .NET 원격 클라이언트 포트 생성
                HySIpcServiceRegister.CreateClientPort("addin", typeof(HySIpcRemoteService));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 종료합니다.
        /// </summary>
        public void Terminate()
        {
            try
            {
                if (m_csDataSendThread != null)
                {
                    Thread csTempThread = m_csDataSendThread;

                    // 스레드가 안전하게 종료되도록 처리
                    lock (m_csLock)
                    {
                        // Null is the stop signal: on its next pass the sending thread sees it,
                        // clears m_csDataSendThread itself and returns.
                        m_csDataContainer = null;
                    }

                    // Join runs outside the lock because the thread must take the lock to see the
                    // null. The wait can last up to one 2000 ms sleep plus a send.
                    csTempThread.Join();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 실행 환경 정보를 알립니다.
        /// </summary>
        /// <param name="csEnvironmentInfo"> 실행 환경 정보 </param>
        public void EnvironmentInfoNotify(object csEnvironmentInfo)
        {
            try
            {
                if (csEnvironmentInfo != null)
                {
                    HySIpcRemoteService csIpcRemoteService = new HySIpcRemoteService();
                    csIpcRemoteService.SendData("environment_info", this.SerializeObject(csEnvironmentInfo));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 모니터 데이터를 알립니다.
        /// </summary>
        /// <param name="csDataContainer"> 데이터 컨테이너 </param>
        public void MonitorDataNotify(object csDataContainer)
        {
            try
            {
                lock (m_csLock)
                {
                    // Only the latest container is kept, so a value not yet sent is overwritten
                    // and never transmitted. Passing null here also stops the thread on its next
                    // pass.
                    m_csDataContainer = csDataContainer;

                    // The check runs under the lock, so at most one sending thread exists at a
                    // time. Once the thread has exited and cleared the field, the next call starts
                    // a new one.
                    if (m_csDataSendThread == null)
                    {
                        // 데이터 전송 스레드 생성
                        ThreadStart csThreadStart = new ThreadStart(this.DataSendThreadMethod);
                        Thread csThread = new Thread(csThreadStart);
                        csThread.Name = "HySDebugAgent.DataSendThreadMethod";
                        m_csDataSendThread = csThread;
                        m_csDataSendThread.Start();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 데이터 전송 스레드 메소드
        /// </summary>
        private void DataSendThreadMethod()
        {
            const Int32 SEND_PERIOD = 2000;

            while (true)
            {
                try
                {
                    Object csTempDataContainer = null;

                    lock (m_csLock)
                    {
                        if (m_csDataContainer == null)
                        {
                            // 스레드 종료
                            m_csDataSendThread = null;
                            return;
                        }

                        // Copying the reference lets serialization and sending run outside the
                        // lock, so MonitorDataNotify callers are not blocked. The same container
                        // is resent every period until it is replaced.
                        csTempDataContainer = m_csDataContainer;
                    }

                    HySIpcRemoteService csIpcRemoteService = new HySIpcRemoteService();
                    csIpcRemoteService.SendData("monitor_data", this.SerializeObject(csTempDataContainer));
                }
                catch
                {
                }

                // The sleep also follows a failed send, so repeated errors are retried at most
                // every 2000 ms rather than in a tight loop.
                Thread.Sleep(SEND_PERIOD);
            }
        }

        /// <summary>
        /// 객체를 직렬화합니다.
        /// </summary>
        /// <param name="csSourceObject"> 원본 객체 </param>
        /// <returns> 직렬화 객체 </returns>
        private Byte[] SerializeObject(Object csSourceObject)
        {
            Byte[] csSerializeObject = null;
            BinaryFormatter binaryFormatter = new BinaryFormatter();

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // If the object graph is not serializable this throws, and the calling methods'
                // catch blocks discard the error.
                binaryFormatter.Serialize(memoryStream, csSourceObject);
                csSerializeObject = memoryStream.ToArray();
                memoryStream.Close();
            }

            return csSerializeObject;
        }

        // 데이터

        /// <summary>
        /// (HySDebugDefaultAgent) 락 객체
        /// </summary>
        private Object m_csLock = new Object();

        /// <summary>
        /// (HySDebugDefaultAgent) 데이터 컨테이너
        /// </summary>
        private Object m_csDataContainer = null;

        /// <summary>
        /// (HySDebugDefaultAgent) 데이터 전송 스레드
        /// </summary>
        private Thread m_csDataSendThread = null;
    }
}
