namespace Solmevio
{
    public enum FailureReason
    {
        /// <summary>
        /// UserCancelled is 0, the value of an unset field.
        /// </summary>
        UserCancelled,
        Error,
        /// <summary>
        /// A purchase refused by the app's own checks before it reached the store.
        /// </summary>
        Assert
    }
}
