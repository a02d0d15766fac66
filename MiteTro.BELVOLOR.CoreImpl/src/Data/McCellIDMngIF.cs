using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Cell ID management data of a connection that is read from an XML file
    /// (its first TranCellManageTable node names the model kind of the implementation).
    /// </summary>
    public interface McCellIDMngIF
    {
        /// <summary>The model kind this implementation reads (the ModelKind attribute of the table).</summary>
        HySObjectKind GetModelKind();

        /// <summary>Sets the XML file name (without folder).</summary>
        void SetXmlFileName(HySString csXmlFileName);

        /// <summary>Sets the folder the XML file name is relative to (ends with a separator).</summary>
        void SetXmlFileBasePath(HySString csXmlFileBasePath);

        /// <summary>Reads the XML file (base path + file name); false when it cannot be read.</summary>
        bool XmlFileRead();
    }
}
