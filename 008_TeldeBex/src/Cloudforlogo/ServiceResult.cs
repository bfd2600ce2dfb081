namespace Cloudforlogo
{
    /// <summary>
    /// The outcome of a Logo cloud call: success, or failure with its message.
    /// </summary>
    public class ServiceResult
    {
        public bool IsSuccess { get; protected set; }
        public string ErrorMessage { get; protected set; }

        public static ServiceResult Success()
        {
            return new ServiceResult { IsSuccess = true };
        }

        public static ServiceResult Failure(string errorMessage)
        {
            return new ServiceResult { IsSuccess = false, ErrorMessage = errorMessage };
        }
    }

    /// <summary>
    /// The outcome of a Logo cloud call with the answer it gave.
    /// </summary>
    public class ServiceResult<T> : ServiceResult
    {
        public T Data { get; private set; }

        public static ServiceResult<T> Success(T data)
        {
            return new ServiceResult<T> { IsSuccess = true, Data = data };
        }

        public new static ServiceResult<T> Failure(string errorMessage)
        {
            return new ServiceResult<T> { IsSuccess = false, ErrorMessage = errorMessage };
        }
    }
}
