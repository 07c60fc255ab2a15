/*
 * Wraps a tile set definition as a single serializable data member.
 */
using RENDARIO.Applications.Tiling.Interfaces;
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class TileSetRequest
    {
        [DataMember]
        public TileSetDefinition TilsetDefinition { get; set; }
    }
}
