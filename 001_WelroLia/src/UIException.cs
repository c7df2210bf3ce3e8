namespace WelroLia
{
    /// <summary>
    /// Container For Exceptions from javascript UI
    /// </summary>
    public class UiException
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }
    }
}
