/*
 * Defines a duplex WCF contract for running a tile acquisition: clients start, stop, pause, resume
 * and finish a run, and query its state and current activity.
 */
using System.ServiceModel;
using RENDARIO.Applications.Tiling.Interfaces;


namespace Rendario.TileAcquisition.ServiceInterfaces
{
    /// <summary>
    /// Clients must supply an ITileAcquisitionServiceCallback implementation, through which the
    /// service pushes progress back.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ITileAcquisitionServiceCallback), Namespace = "http://www.rendario.com/Rendario.TileAcquisition")]
    [UseNetDataContractSerializer]
    public interface ITileAcquisitionService
    {
        [OperationContract]
        void Run(TileSetDefinition tileSet, string destinationFolder, string projectPath);

        [OperationContract]
        void Stop();

        [OperationContract]
        void Pause();

        [OperationContract]
        void Resume();

        [OperationContract]
        TileAcquisitionState GetTileAcquisitionState();

        [OperationContract]
        string GetCurrentActivityDescription();

        [OperationContract]
        void Finish();
    }
}
