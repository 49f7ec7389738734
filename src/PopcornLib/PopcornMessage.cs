namespace PopcornLib
{
    /// <summary>
    /// A request or reply of the Popcorn service
    /// </summary>
    public class PopcornMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornMessage"/> class.
        /// </summary>
        public PopcornMessage(string command, string contents)
        {
            this.Command = command;
            this.Contents = contents;
        }

        public string Command { get; set; }

        public string Contents { get; set; }
    }
}
