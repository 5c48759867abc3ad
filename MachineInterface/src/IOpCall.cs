/*
 * Handle for an operation that can be canceled, waited on with a timeout or observed through
 * Finish, with a result giving code, message, success flag and data.
 */
namespace MachineInterface
{
    public interface IOpCall
    {
        void Cancel();
        IOpResult WaitEnd(int timeout);
        IOpResult Result { get; }
        long OperationCode { get; }
        event ResultHandler Finish;
    }

    public interface IOpResult
    {
        OpResultCode Code { get; }
        string Message { get; }
        bool Succeeded { get; }
        object Data { get; set; }
    }
}
