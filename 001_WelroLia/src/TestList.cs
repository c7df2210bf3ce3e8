namespace WelroLia
{
    /// <summary>
    /// Test List Definintion
    /// </summary>
    public class TestList
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the stage.
        /// </summary>
        /// <value>
        /// The stage.
        /// </value>
        public int Stage { get; set; }

        /// <summary>
        /// Gets or sets the curr.
        /// </summary>
        /// <value>
        /// The curr.
        /// </value>
        public int Curr { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is staged.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is staged; otherwise, <c>false</c>.
        /// </value>
        public bool IsStaged { get; set; }

    }
}
