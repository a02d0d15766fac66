using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>Deep copies of serializable data.</summary>
    public class HySDataDuplicate
    {
        /// <summary>
        /// A deep copy of csData made by serializing and deserializing it (null for null); the
        /// copy shares no object with the original.
        /// </summary>
        public static object DupliCateData(object csData)
        {
            if (csData == null)
            {
                return null;
            }
            BinaryFormatter csFormatter = new BinaryFormatter();
            using (MemoryStream csStream = new MemoryStream())
            {
                csFormatter.Serialize(csStream, csData);
                csStream.Position = 0;
                return csFormatter.Deserialize(csStream);
            }
        }
    }
}
