/*
 * Carries the service's new acquisition state to a client when the state changes.
 */
using RENDARIO.Applications.Tiling.Interfaces;
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class StateDescriptionArgs
    {
        [DataMember]
        public TileAcquisitionState NewState { get; set; }
    }
}
