/*
 * Describes one acquired tile for OnTileAcquired: grid column and row, channel index, file name,
 * and owning tile set.
 */
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class TileAcquiredArgs
    {
        [DataMember]
        public uint Column { get; set; }
        [DataMember]
        public int ChannelIndex { get; set; }
        [DataMember]
        public string Filename { get; set; }
        [DataMember]
        public uint Row { get; set; }
        [DataMember]
        public System.Guid TileSetGuid { get; set; }
    }
}
