using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of geographic mesh transfer data: the mesh data kind and the mesh
    /// size, longitude x latitude (x altitude) cells set with SetDim(lon, lat[, alt]), besides the
    /// cell array information (patterns, records ...).
    /// </summary>
    [Serializable]
    public class McGeoMeshTranInfoPropertyInfo : McCellArrayTranInfoPropertyInfo
    {
        /// <summary>mesh data kind (CELL_DATA until set)</summary>
        protected HySGeoMesh.MESH_DATA_KIND m_eKind = HySGeoMesh.MESH_DATA_KIND.CELL_DATA;

        public McGeoMeshTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTranInfoKind)
            : base(csLibraryID, csTranInfoKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McGeoMeshTranInfoPropertyInfo csRet = new McGeoMeshTranInfoPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>Copies the cell array information and the mesh kind.</summary>
        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McGeoMeshTranInfoPropertyInfo csOrg = csOrgObj as McGeoMeshTranInfoPropertyInfo;
            if (csOrg != null)
            {
                m_eKind = csOrg.m_eKind;
            }
        }

        /// <summary>Sets the mesh data kind.</summary>
        public virtual void SetKind(HySGeoMesh.MESH_DATA_KIND eKind)
        {
            m_eKind = eKind;
        }

        /// <summary>Mesh data kind.</summary>
        public virtual HySGeoMesh.MESH_DATA_KIND GetKind()
        {
            return m_eKind;
        }

        /// <summary>Cells in longitude (dimension 1).</summary>
        public virtual long GetLonDim()
        {
            return GetDim1();
        }

        /// <summary>Cells in latitude (dimension 2).</summary>
        public virtual long GetLatDim()
        {
            return GetDim2();
        }

        /// <summary>Cells in altitude (dimension 3).</summary>
        public virtual long GetAltDim()
        {
            return GetDim3();
        }

        /// <summary>Values in a mesh cell (those of the send pattern).</summary>
        public virtual long GetDimInMesh()
        {
            return GetDimInCell();
        }
    }
}
