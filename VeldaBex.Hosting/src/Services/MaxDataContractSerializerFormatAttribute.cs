using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Lets an operation's DataContractSerializer read and write object graphs of any size
    /// (MaxItemsInObjectGraph = int.MaxValue), for large results and chunks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaxDataContractSerializerFormatAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
            SetMaxItems(operationDescription);
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            SetMaxItems(operationDescription);
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            SetMaxItems(operationDescription);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        private static void SetMaxItems(OperationDescription operationDescription)
        {
            DataContractSerializerOperationBehavior behavior = operationDescription.Behaviors.Find<DataContractSerializerOperationBehavior>();
            if (behavior != null)
            {
                behavior.MaxItemsInObjectGraph = int.MaxValue;
            }
        }
    }
}
