/*
 * Delegate signatures for data-change and cancel-complete event handlers.
 */
namespace OPC.Data
{
    public delegate void DataChangeEventHandler(object sender, DataChangeEventArgs e);

    public delegate void CancelCompleteEventHandler(object sender, CancelCompleteEventArgs e);
  
}
