namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// The result of a transaction.  Provides a status code for the entire transaction,
    /// and a mechanism for accessing detailed results.
    /// </summary>
    /// <seealso cref="Com.Google.Android.Gms.Common.Api.Status">Com.Google.Android.Gms.Common.Api.Status</seealso>
    public interface Result
    {
        /// <summary>
        /// Request the Result's status. The value returned is a lightweight means of reporting
        /// success or failure, but should not be relied on to provide detailed reasoning.
        /// </summary>
        Status getStatus();
    }

    /// <summary>
    /// R is constrained to Result, so onResult can always call getStatus on the value it receives.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// Called when the <see cref="Com.Google.Android.Gms.Common.Api.PendingResult">Com.Google.Android.Gms.Common.Api.PendingResult</see>
        /// is completed.
        /// </summary>
        void onResult(R arg_Result_1);
    }
}
