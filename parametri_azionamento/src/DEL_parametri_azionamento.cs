/*
 * Declares four event-handler delegate types, each receiving a single event-arguments object and
 * returning nothing, for subscribers to drive-parameter events.
 */
namespace parametri_azionamento
{
	public delegate void DriveDanaherParametersEventHandler(DriveDanaherParametersEventArgs args);
	public delegate void DriveParametersEventHandler(DriveParametersEventArgs args);
	public delegate void OperationProgressEventHandler(OperationProgressEventArgs args);
	public delegate void DriveWriteParEventHandler(DriveWriteParEventArgs args);
}
