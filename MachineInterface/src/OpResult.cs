/*
 * Two operation results. SuccessOpResult always reports success with code Ok and an empty message
 * and carries only data. OpResult holds a code, a message and data, and succeeds only when the
 * code is Ok. A shared SuccessOpResult.Instance with null data is created once by the static
 * constructor.
 */
namespace MachineInterface
{
	public class SuccessOpResult : IOpResult
	{
		/// <summary>
		/// Public and writable, and it is the same object for every user, so setting its Data
		/// changes it for all of them.
		/// </summary>
		public static SuccessOpResult Instance;

		private object data;
		private OpResultCode code;

		static SuccessOpResult()
		{
			Instance = new SuccessOpResult(null);
		}

		public SuccessOpResult(object data)
		{
			this.data = data;
		}

		public object Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

        public bool Succeeded
        {
            get
            {
                return true;
            }
        }

        public OpResultCode Code
        {
            get
            {
                return OpResultCode.Ok;
            }
        }

        public string Message
        {
            get
            {
                return "";
            }
        }
    }

	public class OpResult : IOpResult
	{
        private object data;
		private OpResultCode code;
		private string message;

		public OpResult(IOpResult result)
		{
			this.message = "";
			// A null source, or the result itself, leaves data null and code at the enum default,
			// with an empty message.
			if ((result == null) || (result == this))
				return;
			this.message = result.Message;
			this.code = result.Code;
			this.data = result.Data;
		}

		public OpResult(object data) : this(data, OpResultCode.Ok, "") { }
		public OpResult(object data, OpResultCode code, string message)
		{
			this.data = data;
			this.code = code;
			// Null becomes an empty string, so Message from this constructor is never null.
			if (string.IsNullOrEmpty(message))
				this.message = "";
			else
				this.message = message;
		}

        public object Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        public bool Succeeded
        {
            get 
            {
                return this.code == OpResultCode.Ok; 
            }
        }

        public OpResultCode Code
        {
            get
            {
                return this.code;
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
        }
    }
}
