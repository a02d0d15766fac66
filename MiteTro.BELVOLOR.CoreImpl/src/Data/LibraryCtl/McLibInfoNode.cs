/*
 * A serializable tree node describing one entry of a model library: three HySString values (Type,
 * Name, ID), a table of named string attributes, and an optional list of child nodes that forms
 * the tree. The node also carries a format version string. After .NET deserialization completes,
 * OnDeserialization calls PostDeserialize, which stamps the node with the current version "1.00"
 * whenever the stored one differs. Setters store references and getters hand back the same
 * objects, so changes made through a returned list are visible in the node.
 */
using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;
using HSData = MiteTro.HYSSOP.Interface.HSData;
using HyIF = MiteTro.HYSSOP.Interface;

namespace MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl
{

    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// „É¢„Éá„Éę„É©„ā§„ÉĖ„É©„É™ś†ľÁīć„Éé„Éľ„ÉČés¨É‚ÄļśďĀ‚óÜÉč
    /// </summary>
    /////////////////////////////////////////////////////////////////////////
    [Serializable()]
    public class McLibInfoNode : HSData.HySDataRoot, HyIF.HySRoot, HSData.HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
    {
        /////////////////////////////////////////////////////////////////////////
        // „āĮ„É©„āĻŚ§Čśēį
        /////////////////////////////////////////////////////////////////////////
        private MiteTro.HYSSOP.CoreImpl.HSData.HySDataHashTable m_csAttributeTbl = new HySDataHashTable();
        /// <summary>
        /// Type, Name and ID start null and stay null until their setters run; none of the
        /// accessors check or copy the value.
        /// </summary>
        private HySString m_csType = null;
        private HySString m_csName = null;
        private HySString m_csID = null;

        /// <summary>
        /// Null until SetChildNodeList is called, so a node never given children returns null from
        /// GetChildNodeList rather than an empty list.
        /// </summary>
        private List<McLibInfoNode> m_csChildNodeList;

        //Áßė„ēąÔŅĹE±ÁęŅŚļŹxśĖáŚĎ™úÄ„Éź„Éľ„āł„Éß„É≥ÁģÔŅĹE
        private string m_sDecodedVersion = null;

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// śÄě„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶčóŹcŤŅīśÄě„ĀłŤįĹśęļŤ´Ō„ĀłŤóĀśēö„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćȮśÄå„Éé„Éľ„ÉČ„ĖôŚŅĻśďĀśĄõśüŹśõĹśÄěŚī≥
        /// </summary>
        /// <value>śÄě„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćȮśÄå„Éé„Éľ„ÉČ„ĖôŚŅĻśďĀśĄõśüŹśõĹśÄěŚī≥</value>
        /////////////////////////////////////////////////////////////////////////
        public HySString Type
        {
            get
            {
                return m_csType;
            }
            set
            {
                m_csType = value;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// śÄą„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćÄŚāत„Éé„Éľ„ÉČśúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /// <value>śÄą„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćÄŚāत„Éé„Éľ„ÉČśúęśŅÜśāļśüŹśõĹśÄą</value>
        /////////////////////////////////////////////////////////////////////////
        public HySString Name
        {
            get
            {
                return m_csName;
            }
            set
            {
                m_csName = value;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚāȶćȶވśÄúŚ×ĎśäüśāļśüŹśõĹśÄą„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćÄŚāōśÉõśö¶śßļśÜĖśā≥śźąśź°śĄČśą¶ŤÄíŚĎ™ś≠ĆÔŅĹE†ŚěćÔŅĹE°śóíŚļģśĄᲆś∑Ď§° „ÉĘ„Éá„É™„É≥„āįÔŅĹEáśāļśüŹśõĹśÄąD„ÉØ„Éľ„āĮ„ĖęÔŅĹE∑śąạ„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśĄõśĆĺŚāȶćÄŚāत„Éé„Éľ„ÉČśúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /// <value>„É¢„Éá„É†ÔŅĹEěÔŅĹEÜÔŅĹE©Ī„ÉĮ„Éľ„āĮÔŅĹE„āĻÔŅĹE/value>
        /////////////////////////////////////////////////////////////////////////
        public HySString ID
        {
            get
            {
                return m_csID;
            }
            set
            {
                m_csID = value;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „ā®„ÉŹśĄõśĆĺŚā߶čóŹśĄõśĆĺŚāȶćÄ„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõč
        /// </summary>
        /// <param name="csKeyName">śÄáśĖáŚĎ™ś≠ĆÔŅĹE°</param>
        /// <param name="csValue">ŚāȶćȶW</param>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////////
        virtual public void SetAttribute(HySString csKeyName, HySString csValue)
        {
            // Stores the value under csKeyName through AddObject; what happens for a key already
            // present is decided by HySDataHashTable.
            m_csAttributeTbl.AddObject(csKeyName, csValue);
        }
        /// <summary>
        /// śÄáśĖáśúęśŅÜśāļśüŹśõĹśÄąśč°śüčÔŅĹE°śÄŅ„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśź°ŚČ®
        /// </summary>
        /// <param name="csKeyName"></param>
        /// <returns></returns>
        virtual public HySString GetAttribute(HySString csKeyName)
        {
            // Every entry reaches the table through SetAttribute, which accepts only HySString, so
            // this cast matches what was stored.
            return (HySString)m_csAttributeTbl[csKeyName];
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ŚīøŚôÖ„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõč
        /// </summary>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////////
        virtual public void SetChildNodeList(List<McLibInfoNode> csChildNodeList)
        {
            // Keeps the caller's list itself, not a copy: later additions to that list change this
            // node's children, and passing null removes them.
            m_csChildNodeList = csChildNodeList;
        }
        /// <summary>
        /// śÄáśĖáśúęśŅÜśāļśüŹśõĹśÄąśč°śüčÔŅĹE°śÄŅ„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśź°ŚČ®
        /// </summary>
        /// <returns></returns>
        virtual public List<McLibInfoNode> GetChildNodeList()
        {
            // Returns the stored list instance, or null if none was set.
            return m_csChildNodeList;
        }

        //HySchemaVersionManagement##########################################################
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „Éá„ā≥„Éľ„ÉČśłą„Ā≠śÄáúā÷śÄě„ĀłŤįĹśęļŤ¨Ē„ĀłŤ¨ĆŤ¨ĆŤõčśÄÖświÔŅĹE°śóíŚļģśĄᲆśöĖśä≤śÉÄśĆĺŚā϶돟śÄúśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄąŚ≤ģśäãśćęśÄ¨śąłÔĹ¨ŚįÖśää
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetDecodedVersion()
        {
            // Null on a new node until SetNowVersion runs; after deserialization it holds whatever
            // version was saved with the node.
            return this.m_sDecodedVersion;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// „É™„É™„Éľ„āĻÁ∑®śúÄśĖįśÄāśķ̶ݎśěöść≥śčÖśüŹśõĹśÄą
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public string GetNowVersion()
        {
            // The current format version; PostDeserialize compares the stored value against this
            // string.
            return "1.00";
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ÁŹĺŚľŹ„Éá„ā≥„Éľ„ÉČśłą„É©„ā§„ÉĖ„É©„É™version„Éé„Éľ„ÉČśúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /// <returns>„Éá„ā≥„Éľ„ÉČśłą„ĀŅ„Éē„ā©„Éľ„āę„ÉÉ„ÉąŚźć</returns>
        /////////////////////////////////////////////////////////////////////////
        public void SetNowVersion()
        {
            m_sDecodedVersion = this.GetNowVersion();
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Deserialize„Éé„Éľ„ÉČš£ļśĖīśÄČśÄěśŹčśőĮŁļ∂īś:ŚīÖŚľźśąą„Éź„Éľ„āł„Éß„É≥śúęśŅÜśāļśüŹśõĹśÄą
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        virtual public void PostDeserialize()
        {
            // String != compares by value, so a node saved as "1.00" skips this block. A node
            // whose stored version is null, for example one never stamped before it was saved,
            // enters the block and is stamped "1.00" by SetNowVersion.
            if (this.GetDecodedVersion() != this.GetNowVersion())
            {
                //„Éź„Éľ„āł„Éß„É≥AśąáśēįśąčśäĺŚćっśÄěśŹčśőĮŁļ∂īśśīøŚäųśäʶŧ•ŚēúśŹĹśÜĺśúęśŅÜśāļśüŹśõĹśÄą
                if (this.GetDecodedVersion() == "1.00")
                {
                    //„Éź„Éľ„āł„Éß„É≥A‚Čą„Éź„Éľ„āł„Éß„É≥B„Éé„Éľ„ÉČśúęśŅÜśāļśüŹśõĹśÄą
                }

                //„Éź„Éľ„āł„Éß„É≥ÁģŤ¨Ė
                this.SetNowVersion();
            }
        }

        // IDeserializationCallback „É°„É°„É°„āħ„É°„āĮśČÜ
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Runtime serialization calls this once the whole object graph has been deserialized,
            // so the version check runs after every field of the node is restored.
            this.PostDeserialize();
        }


    }
}
