using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    // 本クラスで、各 Model Factory に対し CreateFactory を定義することにより、
    // Model 生成 が実行可能となる。
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        public BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE() : base()
        {
            // Nothing to do.
        }

        // BelvoLor 内で CreateFactory() を定義  // ( BelvoLor 内でのみ共通に定義 )
        public MiteTro.BELVOLOR.Interface.Model.McModelFactory CreateFactory()
        {
        	// Every model built through this creator comes from this one factory, so a new model
        	// type has to be registered in that factory to be creatable.
        	return new MzOceanSmplFactory();
        }

    } // End of class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE
} // End of namespace BELVOLOR
