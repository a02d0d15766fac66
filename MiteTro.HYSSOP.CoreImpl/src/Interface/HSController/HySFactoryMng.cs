namespace MiteTro.HYSSOP.Interface.HSController
{
    /// <summary>Keeps the factories made from the DI config, in the order of the config.</summary>
    public interface HySFactoryMng : HySRoot
    {
        /// <summary>Adds a factory.</summary>
        void AddFactory(HySFactory csFactory);

        /// <summary>Number of factories.</summary>
        long GetFactoryNum();

        /// <summary>The factory at lIndex (0 to GetFactoryNum()-1), null outside.</summary>
        HySFactory GetFactory(long lIndex);
    }
}
