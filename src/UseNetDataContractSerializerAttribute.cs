/*
 * Contract behavior that makes each operation serialize with NetDataContractSerializer, which
 * writes CLR type names into the XML, so both ends need the same assemblies. The client-side path
 * swaps and applies the serializer behavior. The service-side path reuses that logic for the
 * callback runtime. Program adds this attribute to both the host endpoint and the channel factory
 * so the two ends match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Rendario.TileAcquisition.ServiceInterfaces
{
    public class UseNetDataContractSerializerAttribute : Attribute, IContractBehavior
    {
        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            foreach (OperationDescription operation in contractDescription.Operations)
            {
                // Removing the default first leaves one serializer behavior per operation.
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                IOperationBehavior behavior = new NetDataContractSerializerOperationBehavior(operation);
                operation.Behaviors.Add(behavior);
                // Applies the new behavior at once, but only to a client operation with the same
                // name.
                if (clientRuntime.Operations.Contains(operation.Name))
                {
                    behavior.ApplyClientBehavior(operation, clientRuntime.Operations[operation.Name]);
                }
            }
        }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            // Uses the callback client runtime, so the messages the service sends back to the
            // client get the same serializer.
            ApplyClientBehavior(contractDescription, endpoint, dispatchRuntime.CallbackClientRuntime);
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {
        }

        private class NetDataContractSerializerOperationBehavior : DataContractSerializerOperationBehavior
        {
            public NetDataContractSerializerOperationBehavior(OperationDescription operation) : base(operation)
            {
            }

            /// <summary>
            /// The type and knownTypes arguments are ignored, because NetDataContractSerializer
            /// reads the type from the embedded CLR type names.
            /// </summary>
            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return new NetDataContractSerializer(name, ns);
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return new NetDataContractSerializer(name, ns);
            }
        }
    }
}
