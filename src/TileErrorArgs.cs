/*
 * Reports a tile error for OnTileError.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [DataContract]
    public class TileErrorArgs
    {
        private Exception innerException;
        /// <summary>
        /// Setting this copies only its message into a new Exception; since InnerException lacks
        /// DataMember, only that copy is sent.
        /// </summary>
        public Exception InnerException { get { return innerException; } set { innerException = value; Exception = new Exception(innerException.Message); } }

        [DataMember]
        public Exception Exception { get; set; }
        [DataMember]
        public System.Guid TileSetGuid { get; set; }
    }
}
