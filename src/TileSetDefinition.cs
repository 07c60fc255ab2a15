/*
 * Empty data contract that the example sends to Run.
 */
using System.Runtime.Serialization;

namespace RENDARIO.Applications.Tiling.Interfaces
{
    [DataContract]
    public class TileSetDefinition
    {
    }
}
