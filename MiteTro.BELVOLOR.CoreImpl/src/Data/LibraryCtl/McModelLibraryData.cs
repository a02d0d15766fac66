/*
 * A serializable container for one model library: an ID, a display name, a release-note object,
 * and four linked lists of McModelInfo entries. The lists are kept apart by role: calculation,
 * input, output and transfer models. Each Add method appends to exactly one list, and each Get
 * method returns that list itself, so callers that enumerate or change a returned list work on the
 * library's own data. The four lists are created with the object and nothing in this class
 * reassigns them, so these getters do not return null; the ID and release note start null. After
 * deserialization, PostDeserialize stamps the object with "1.00" if its stored version differs.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using HSData = MiteTro.HYSSOP.Interface.HSData;
using HyIF = MiteTro.HYSSOP.Interface;

namespace MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl
{

    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ŚÖ•ŚäõśÉÖŚ†Ī„ÉĮ„Éľ„āĮ„Éá„Éľ„āŅ„āĮ„É©„āĻ
    /// </summary>
    /////////////////////////////////////////////////////////////////////////
    [Serializable()]
    public class McModelLibraryData : HSData.HySDataRoot, HyIF.HySRoot, HSData.HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
    {
        /////////////////////////////////////////////////////////////////////////
        // „āĮ„É©„āĻŚ§Čśēį
        /////////////////////////////////////////////////////////////////////////
        //ID
        protected HySID m_csLibraryID = null;

        //„É©„ā§„ÉĖ„É©„É™„Éá„Éľ„āŅŚźć
        protected HySString m_csLibraryDataName = null;

        //„É™„É™„Éľ„āĻ„Éé„Éľ„Éą
        protected McReleaseLibData m_csLibReleaseNote = null;

        //Ť®ąÁģó„É¢„Éá„Éę„É™„āĻ„Éą
        protected HySDataLinkedList m_csCalModelList = new HySDataLinkedList();
        //ÂÖ•Śäõ„É¢„Éá„Éę„É™„āĻ„Éą
        protected HySDataLinkedList m_csInputModelList = new HySDataLinkedList();
        //ŚáļŚäõ„É¢„Éá„Éę„É™„āĻ„Éą
        protected HySDataLinkedList m_csOutputModelList = new HySDataLinkedList();
        //ťÄöšŅ°„É¢„Éá„Éę„É™„āĻ„Éą
        protected HySDataLinkedList m_csTranInfoList = new HySDataLinkedList();

        //„Éź„Éľ„āł„Éß„É≥Áģ°ÁźÜ
        private string m_sDecodedVersion = null;

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚÖ•Śäõ„É¢„Éá„Éę„Éá„Éľ„āŅ„á„É≥„āĻ„Éą„É©„āĮ„āŅ
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public McModelLibraryData() : base()
        {
            // Starts the name as an empty HySString instead of null, so GetLibraryDataName returns
            // an object on a new instance; the ID gets no default.
            m_csLibraryDataName = new HySString("");
            return;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ID„Éá„Éľ„āŅ„āíŤ®≠Śģö„ĀôÔŅĹEÉ»ÉŹÉĎÉďÉLÉäÉgÉČÉNÉ^
        /// </summary>
        /// <param name="csID">ŤĺóÔŅĹE/param>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////////
        public void SetLibraryID(HySID csID)
        {
            // Stores the caller's HySID reference as given; null is accepted and makes
            // GetLibraryID return null.
            this.m_csLibraryID = csID;
            return;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ID„Éá„Éľ„āŅ„āíŤ®≠Śģö„ÄāÉČÉģÉČÉNÉ^
        /// </summary>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////////
        public HySID GetLibraryID()
        {
            // Null until SetLibraryID has been called.
            return this.m_csLibraryID;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „É©„ā§„ÉĖ„É©„É™„Éá„Éľ„āŅŚźć„āíŤ®≠ÔŅĹE
        /// </summary>
        /// <param name="csLibraryDataName">Ť®≠ŚģöÁöĄÔŅĹE/param>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////////
        public void SetLibraryDataName(HySString csLibraryDataName)
        {
            // Replaces the empty default name; passing null here makes GetLibraryDataName return
            // null again.
            this.m_csLibraryDataName = csLibraryDataName;
            return;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „É©„ā§„ÉĖ„É©„É™„Éá„Éľ„āŅŚźć„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>„É©„ā§„ÉĖ„É©„É™„Éá„Éľ„āŅŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public HySString GetLibraryDataName()
        {
            return this.m_csLibraryDataName;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Ť®ąÁģó„É¢„Éá„ÉęśÉÖŚ†Ī„Āģś†ľÁīć„É™„āĻ„Éą„ĀęŤŅĹÔŅĹEóÔŅĹE
        /// </summary>
        /// <param name="csModelInfo">Ť®ąÁģó„É¢„ÉćÔŅĹEÉčśÉÖŚ†Ī</param>
        /////////////////////////////////////////////////////////////////////////
        public void AddCalModelInfo(McModelInfo csModelInfo)
        {
            // Appends with AddLast, so entries keep the order in which they were added; this
            // method does not check for duplicates or null before appending.
            this.m_csCalModelList.AddLast(csModelInfo);
            return;
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚÖ•Śäõ„É¢„Éá„ÉęśÉÖŚ†Ī„Āģś†ľÁīć„É™„āĻ„Éą„ĀęŤŅĹÔŅĹEóÔŅĹE
        /// </summary>
        /// <param name="csModelInfo">ŚÖ•Śäõ„É¢„ÉćÔŅĹEÉčśÉÖŚ†Ī</param>
        /////////////////////////////////////////////////////////////////////////
        public void AddInputModelnfo(McModelInfo csModelInfo)
        {
            // Same append rule as AddCalModelInfo, but into the input list.
            this.m_csInputModelList.AddLast(csModelInfo);
            return;
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚáļŚäõ„É¢„Éá„ÉęśÉÖŚ†Ī„Āģś†ľÁīć„É™„āĻ„Éą„ĀęŤŅĹÔŅĹEóÔŅĹE
        /// </summary>
        /// <param name="csModelInfo">ŚáļŚäõ„É¢„ÉćÔŅĹEÉčśÉÖŚ†Ī</param>
        /////////////////////////////////////////////////////////////////////////
        public void AddOutputModelInfo(McModelInfo csModelInfo)
        {
            // Same append rule, into the output list.
            this.m_csOutputModelList.AddLast(csModelInfo);
            return;
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ťÄöšŅ°„É¢„Éá„ÉęśÉÖŚ†Ī„Āģś†ľÁīć„É™„āĻ„Éą„ĀęŤŅĹÔŅĹEóÔŅĹE
        /// </summary>
        /// <param name="csModelInfo">ŚáļŚäõ„É¢„ÉćÔŅĹEÉčśÉÖŚ†Ī</param>
        /////////////////////////////////////////////////////////////////////////
        public void AddTranInfo(McModelInfo csModelInfo)
        {
            // Transfer entries are also McModelInfo objects and go into their own list, separate
            // from the other three.
            this.m_csTranInfoList.AddLast(csModelInfo);
            return;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Ť®ąÁģó„É¢„Éá„Éę śÉÖŚ†Ī„Éá„Éľ„āŅ„É™„āĻ„Éą„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>Ť®ąÁģó„É¢„Éá„Éę śÉÖŚ†Ī „Éá„Éľ„āŅ„É™„āĻ„ÉąHySDataLinkedList</returns>
        /////////////////////////////////////////////////////////////////////////
        public HySDataLinkedList GetCalModelInfo()
        {
            // Returns the live list, not a copy, so adding or removing through it changes this
            // library directly. An empty list, not null, comes back when nothing was added.
            return this.m_csCalModelList;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚÖ•Śäõ„É¢„Éá„Éę śÉÖŚ†Ī„Éá„Éľ„āŅ„É™„āĻ„Éą„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>ŚÖ•Śäõ„É¢„Éá„Éę śÉÖŚ†Ī „Éá„Éľ„āŅ„É™„āĻ„ÉąHySDataLinkedList</returns>
        /////////////////////////////////////////////////////////////////////////
        public HySDataLinkedList GetInputModelInfo()
        {
            // Live input list; empty on a new instance.
            return this.m_csInputModelList;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚáļŚäõ„É¢„Éá„Éę śÉÖŚ†Ī„Éá„Éľ„āŅ„É™„āĻ„Éą„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>ŚáļŚäõ„É¢„Éá„Éę śÉÖŚ†Ī „Éá„Éľ„āŅ„É™„āĻ„ÉąHySDataLinkedList</returns>
        /////////////////////////////////////////////////////////////////////////
        public HySDataLinkedList GetOutputModelInfo()
        {
            // Live output list; empty on a new instance.
            return this.m_csOutputModelList;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ťÄöšŅ°„É¢„Éá„Éę śÉÖŚ†Ī„Éá„Éľ„āŅ„É™„āĻ„Éą„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>ŚáļŚäõ„É¢„Éá„Éę śÉÖŚ†Ī „Éá„Éľ„āŅ„É™„āĻ„ÉąHySDataLinkedList</returns>
        /////////////////////////////////////////////////////////////////////////
        public HySDataLinkedList GetTranInfo()
        {
            // Live transfer list; empty on a new instance.
            return this.m_csTranInfoList;
        }

        //HySchemaVersionManagement##########################################################
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „Éá„ā≥„Éľ„ÉČśłą„Ā≠šļĎÔŅĹEÉďÉďÉáÉďÉTÉCÉĀÉĖÉ∂‚óÜÉč„Éė≠ ÉmÄĚÉ°‚ëĘśěöŚĺóŚĺÖÔŅĹEÄ∑
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetDecodedVersion()
        {
            // Null on a new instance until SetNowVersion runs; after deserialization it holds the
            // saved value.
            return this.m_sDecodedVersion;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „É™„É™„Éľ„āĻÁ∑®śúÄśĖįversionśěöŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetNowVersion()
        {
            // The current format version, used by PostDeserialize as the target.
            return "1.00";
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ÁŹĺŚľŹ„Éá„ā≥„Éľ„ÉČśłą„É©„ā§„ÉĖ„É©„É™version„āíŚŹĖŚĺóŚĺÖÔŅĹE
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public void SetNowVersion()
        {
            // Marks the object as being in the current format; PostDeserialize calls this at the
            // end of its version check.
            m_sDecodedVersion = this.GetNowVersion();
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Deserialize„āíÔŅĹEŅ„Ā∑Śáļśĺ≤„āĆ„ĀŅśúÄśĖįŚĹĘŚľŹ„Āł„ÄĀ‚ĒúśŹõ„Éė≠ ÉmÄĚÉ°‚ÄĻśďĀÉó‚óÜÉč„Åô„ĀŅÔŅĹE
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        virtual public void PostDeserialize()
        {
            // Strings compare by value here. An object saved already stamped "1.00" is left alone,
            // while one saved with a null version, such as an instance never stamped before
            // serialization, is brought up to "1.00".
            if (this.GetDecodedVersion() != this.GetNowVersion())
            {
                //„Éź„Éľ„āł„Éß„É≥AŚŹĖūúāŚįāśßčťÄ†„ÉĖ„É©„É™ŚģüśÉÖŚ†Īśěö„āĘ„Éę„āĻ„É™„āļ
                if (this.GetDecodedVersion() == "1.00")
                {
                    //„Éź„Éľ„āł„Éß„É≥A‚Čą„Éź„Éľ„āł„Éß„É≥BśčٚľŹ„āäśěö
                }

                //ŚáļśěöŚĺóŚĺÖÔŅĹE°„É™„Éľ„āĻÁ∑®śúÄśĖįversionśēī‚óÜŚćĀÔŅĹE
                this.SetNowVersion();
            }
        }

        // IDeserializationCallback ÉüÉďÉŹ„ÉľÉio
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            // The runtime invokes this after the whole graph is deserialized, so the version check
            // runs once for each restored object.
            this.PostDeserialize();
        }

    }
}
