/*
 * Keeps the descriptive part of one stored data item, a copy of the stock data with its data body
 * cleared, together with its physical name, and stamps it with the current version "1.00". After
 * binary deserialization the runtime calls OnDeserialization, which forwards to PostDeserialize.
 * That method lets the held stock data finish its own restoration, then updates the stored version
 * string if it differs from the current one.
 */
using System;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;


namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    [Serializable]
    public class HySStockMetaData
       : HySDataRoot , HySVersionManagement , System.Runtime.Serialization.IDeserializationCallback
    {
        HySStockData m_csStockData; //メモリ実体ではあるが参照してない場合もある
        HySString    m_csPhysicalName;

        /// <summary>
        /// Version recorded at construction or after deserialization; PostDeserialize compares it
        /// with GetNowVersion and overwrites it when they differ.
        /// </summary>
        private string m_sDecodedVersion;

        public HySStockMetaData(HySStockData csStockData, HySString csPhysicalName)
        {
            // Works on a clone, copies ID and preserved period onto it explicitly, then drops the
            // data body from the clone so only descriptive fields are kept in memory.
            m_csStockData = (HySStockData)(csStockData.Clone());
            m_csStockData.SetID(csStockData.GetID());
            m_csStockData.SetPeservedPeriod(csStockData.GetPeservedPeriod());
            if (m_csStockData.GetData() != null)
            {
                m_csStockData.SetData(null);
            }
            m_csPhysicalName = csPhysicalName;

            SetNowVersion();
        }

        public HySStockData GetStockData()
        {
            return m_csStockData;
        }

        public HySString GetPhysicalName()
        {
            return m_csPhysicalName;
        }

        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }
        public string GetNowVersion()
        {
            return "1.00";
        }
        public void SetNowVersion()        {            m_sDecodedVersion = GetNowVersion();        }

        public virtual void PostDeserialize()
        {
            // The contained stock data is restored first, before this object's own version is
            // checked.
            m_csStockData.PostDeserialize();

            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            PostDeserialize();
        }
    }
}
