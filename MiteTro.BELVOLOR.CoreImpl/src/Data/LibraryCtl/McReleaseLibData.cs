/*
 * A serializable data holder that carries a format version: the string stored in
 * m_sDecodedVersion, compared against the current version "1.00". When the runtime finishes
 * deserializing an object graph that contains it, OnDeserialization calls PostDeserialize.
 * PostDeserialize stamps the object with "1.00" if the saved value differs.
 */
using System;
using HSData = MiteTro.HYSSOP.Interface.HSData;
using HyIF = MiteTro.HYSSOP.Interface;

namespace MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl
{

    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ŚģōśĀݲČĽśĀÜŤ¨ĆŚŹĖśŹčśáīśÄĹ„É©„ā§„ÉĖ„É©„É™„Éá„Éľ„āŅ„ÉĮ„Éľ„āĮ„É°„ÉĘÁ™Ēśöóśá¶ŚļīŚ§ŽŚāák—ď°
    /// </summary>
    /////////////////////////////////////////////////////////////////////////
    [Serializable()]
    public class McReleaseLibData : HSData.HySDataRoot, HyIF.HySRoot, HSData.HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
    {
        /////////////////////////////////////////////////////////////////////////
        // „āĮ„É©„āĻŚ§Čśēį
        /////////////////////////////////////////////////////////////////////////


        //â‚¬ļś¨ę‚ēęŚßčśĆĻJ≠ÁćÜÔŅĹEłÔŅĹE°śÄúśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄą
        private string m_sDecodedVersion = null;

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚģōśÉĮÔŅĹEǶٶśŹčśáīśÄĹ„É©„ā§„ÉĖ„É©„É™ŚģōśÉĮÔŅĹE÷›śÄāśķ̶ݎśěöść≥śčÖśüŹśõĹśÄą
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetDecodedVersion()
        {
            // Null on a new instance; after deserialization it is whatever value was saved.
            return this.m_sDecodedVersion;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// śěöśČ∂śČ∂šĽ£śúęśŅÜśāļśüŹśõĹśÄąśīøŚäų„ĀáŚüÄśŹčśáīśÄĹ„É©„ā§„ÉĖ„É©„É™version„É°„ÉĘÁ™Ēśöóśš–ś£ą
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetNowVersion()
        {
            // The target version that PostDeserialize upgrades to.
            return "1.00";
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ÁŹĺŚľŹ„Éá„ā≥„Éľ„ÉČśłą„É©„ā§„ÉĖ„É©„É™version„āíŚŹĖŚÖĖ≈éśřąś™ģś†ľśžŹśÜġśįüśłā„ĀŅ„õāśųŐŚßণśě°ŚįÖśÉÖśö¶Ť™ů„™ö‚ô•śúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public void SetNowVersion()
        {
            // Copies GetNowVersion into the stored field, so later calls to GetDecodedVersion
            // return "1.00".
            m_sDecodedVersion = this.GetNowVersion();
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Deserialize„É°„ÉĘÁ™Ēśöóśē¶÷≥„ĀŅśôÖś¨†ś™óŚ§īŚļīśĖáśÜČśáôśęóśįÖÔŅĹEě„ÉĮ„Éľ„āĮśúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        virtual public void PostDeserialize()
        {
            // Compares strings by value: a saved "1.00" skips the block, and a saved null is
            // restamped to "1.00".
            if (this.GetDecodedVersion() != this.GetNowVersion())
            {
                //„Éź„Éľ„āł„Éß„É≥ŚģōśÉĮÔŅĹEľļśĄ†ŚľźśąąŚģōśÉĮÔŅĹE÷›śö¶Ť™ů„™ö‚ô•śúęśŅÜśāļśüŹśõĹśÄą
                if (this.GetDecodedVersion() == "1.00")
                {
                    //„Éź„Éľ„āł„Éß„É≥ŚģōśÉĮÔŅĹE°Ś†ÜŚģštÄįŤ∑éŚģōśÉĮÔŅĹE°ÁŹĺśöóśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄą
                }

                //śěöśČ∂śČ∂śĖháŚÖĖśēį„ĀłśĖáśÜČśáôśęóśįÖÔŅĹEě„ÉĮ„Éľ„āĮÁŹĺśöó„ā¨ŚģōśÉĮÔŅĹE÷›śö¶Ť™ů„™ö‚ô•śúęśŅÜśāļśüŹśõĹśÄąŚ†ļśä≤„Éě„ÉĘÁ™Ēśöó
                this.SetNowVersion();
            }
        }

        // IDeserializationCallback „É°„ÉĘÁ™Ēśöóśá¶ŚļīŚ§ŽŚāáśČÜśáôśęóśį∂ś¨†ś™ó
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Runs after the whole object graph is deserialized, when all fields have been
            // restored.
            this.PostDeserialize();
        }

    }
}
