namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>Version of a serialized data class, checked again after it is read back.</summary>
    public interface HySVersionManagement
    {
        /// <summary>Version the instance was written with.</summary>
        string GetDecodedVersion();
        /// <summary>Version this build writes.</summary>
        string GetNowVersion();
        /// <summary>Marks the instance with the version this build writes.</summary>
        void SetNowVersion();
        /// <summary>Brings an instance read from an older version up to date.</summary>
        void PostDeserialize();
    }
}
