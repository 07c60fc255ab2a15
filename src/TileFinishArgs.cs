/*
 * Identifies a finished tile by column and row within the tile set named by its Guid, for
 * OnTileFinish.
 */
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class TileFinishArgs
    {
        [DataMember]
        public uint Column { get; set; }
        [DataMember]
        public uint Row { get; set; }
        [DataMember]
        public System.Guid TileSetGuid { get; set; }
    }
}
