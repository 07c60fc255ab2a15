// A stand-in for the real server (it drives a stage and a camera) and a client printing its callbacks.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading;
using RENDARIO.Applications.Tiling.Interfaces;
using Rendario.TileAcquisition.ServiceInterfaces;

namespace Rendario.TileAcquisition.Example
{
    /// <summary>
    /// The host is built around one existing instance, and ServiceHost needs Single mode for that,
    /// so every client call shares the state and description fields.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class StandInTileAcquisitionService : ITileAcquisitionService
    {
        private TileAcquisitionState state;
        private string description;

        /// <summary>
        /// Stores the state and then pushes it to the current caller's callback, so every
        /// assignment raises OnTileAcquisitionStateChanged.
        /// </summary>
        private TileAcquisitionState State { set { state = value; Callback.OnTileAcquisitionStateChanged(new StateDescriptionArgs { NewState = value }); } }

        /// <summary>
        /// Resolved from OperationContext.Current on each use, so it only works while a service
        /// operation is running.
        /// </summary>
        private static ITileAcquisitionServiceCallback Callback { get { return OperationContext.Current.GetCallbackChannel<ITileAcquisitionServiceCallback>(); } }

        public void Run(TileSetDefinition tileSet, string destinationFolder, string projectPath)
        {
            Guid tileSetGuid = Guid.NewGuid();
            Callback.OnStarted();
            State = TileAcquisitionState.Running;
            description = "Acquiring " + projectPath;
            // Four tiles fill a 2×2 grid, for example tile 3 gives Row 1 and Column 1.
            for (uint tile = 0; tile < 4; tile++)
            {
                string filename = Path.Combine(destinationFolder, tile + ".tif");
                try
                {
                    // An IOException sends OnTileError for that tile only, and the loop carries on
                    // with the next one.
                    File.WriteAllBytes(filename, new byte[0]);
                    Callback.OnTileAcquired(new TileAcquiredArgs { Row = tile / 2, Column = tile % 2, Filename = filename, TileSetGuid = tileSetGuid });
                }
                catch (IOException exception)
                {
                    Callback.OnTileError(new TileErrorArgs { Exception = exception, TileSetGuid = tileSetGuid });
                }
            }
            // Reached after the loop whether or not any tiles failed.
            State = TileAcquisitionState.Completed;
            Callback.OnCompleted();
        }

        public void Stop()
        {
            State = TileAcquisitionState.Stopped;
            Callback.OnStopped();
        }

        /// <summary>
        /// Only changes and reports the state, because Run has already returned by the time the
        /// client can call Pause.
        /// </summary>
        public void Pause()
        {
            State = TileAcquisitionState.Paused;
        }

        public void Resume()
        {
            State = TileAcquisitionState.Running;
        }

        public TileAcquisitionState GetTileAcquisitionState()
        {
            return state;
        }

        public string GetCurrentActivityDescription()
        {
            return description;
        }

        public void Finish()
        {
            Callback.OnServiceFinished();
        }
    }

    /// <summary>
    /// Program's transparent proxy stands in for the callback interface, and every callback call
    /// lands in Invoke.
    /// </summary>
    internal class Program : RealProxy
    {
        private bool serviceFinished;

        private Program() : base(typeof(ITileAcquisitionServiceCallback))
        {
        }

        private static void Main(string[] args)
        {
            string address = "net.tcp://localhost:8731/";
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            Program callback = new Program();
            ServiceHost host = new ServiceHost(new StandInTileAcquisitionService());
            host.AddServiceEndpoint(typeof(ITileAcquisitionService), binding, address).Contract.Behaviors.Add(new UseNetDataContractSerializerAttribute());
            host.Open();
            // The transparent proxy is the callback object that the service's callback channel
            // reaches.
            DuplexChannelFactory<ITileAcquisitionService> factory = new DuplexChannelFactory<ITileAcquisitionService>(callback.GetTransparentProxy(), binding, address);
            factory.Endpoint.Contract.Behaviors.Add(new UseNetDataContractSerializerAttribute());
            ITileAcquisitionService service = factory.CreateChannel();
            // args[0] is the destination folder and args[1] is the project path.
            service.Run(new TileSetDefinition(), args[0], args[1]);
            Console.WriteLine(service.GetCurrentActivityDescription());
            // Because Run leaves the state at Completed, this prints Completed, Paused, Running,
            // Stopped, each before the next operation runs.
            foreach (Action operation in new Action[] { service.Pause, service.Resume, service.Stop, service.Finish })
            {
                Console.WriteLine(service.GetTileAcquisitionState());
                operation();
            }
            // Waits until Invoke has seen OnServiceFinished, or for at most 10000 ms, before
            // closing the host.
            SpinWait.SpinUntil(() => callback.serviceFinished, 10000);
            host.Close();
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            // Prints the method name, then each public property of each argument as " Name=value",
            // so OnStarted prints just its name.
            Console.WriteLine(call.MethodName + string.Concat(call.Args.SelectMany(args => args.GetType().GetProperties().Select(property => " " + property.Name + "=" + property.GetValue(args)))));
            // The compound OR keeps the flag set once OnServiceFinished has arrived.
            serviceFinished |= call.MethodName == "OnServiceFinished";
            // Null return value and no out arguments, which suits the void callback methods.
            return new ReturnMessage(null, null, 0, null, call);
        }
    }
}
