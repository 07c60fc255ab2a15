/*
 * Declares the notifications the acquisition service pushes back to a connected client over the
 * duplex channel; each is one-way, so the service does not wait for the client to handle it.
 */
using System.ServiceModel;
using RENDARIO.Applications.Tiling.Interfaces;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    [ServiceContract(Namespace="http://www.rendario.com/Rendario.TileAcquisition")]
    [UseNetDataContractSerializer]
    public interface ITileAcquisitionServiceCallback
    {
        /// <summary>
        /// Activity and state notifications carry the new value inside their args objects.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnCurrentActivityDescriptionChanged(ActivityDescriptionArgs args);

        [OperationContract(IsOneWay = true)]
        void OnTileAcquisitionStateChanged(StateDescriptionArgs args);

        [OperationContract(IsOneWay = true)]
        void OnTileStart(TileStartArgs args);

        [OperationContract(IsOneWay = true)]
        void OnTileFinish(TileFinishArgs args);

        [OperationContract(IsOneWay = true)]
        void OnTileAcquired(TileAcquiredArgs args);

        [OperationContract(IsOneWay = true)]
        void OnTileError(TileErrorArgs args);



        /// <summary>
        /// These run-level notifications take no arguments, unlike the per-tile ones above.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnStarted();

        [OperationContract(IsOneWay = true)]
        void OnStopped();
        
        [OperationContract(IsOneWay = true)]
        void OnCompleted();
        
        [OperationContract(IsOneWay = true)]
        void OnServiceFinished();
    }
}
