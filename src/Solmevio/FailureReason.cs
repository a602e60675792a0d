namespace Solmevio
{
    public enum FailureReason
    {
        /// <summary>
        /// UserCancelled is 0, the value of an unset field.
        /// </summary>
        UserCancelled,
        Error
    }
}
