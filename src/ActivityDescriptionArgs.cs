/*
 * Carries a text description of the current activity, tagged with the tile set it belongs to.
 */
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class ActivityDescriptionArgs
    {
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public System.Guid TileSetGuid { get; set; }
    }
}
