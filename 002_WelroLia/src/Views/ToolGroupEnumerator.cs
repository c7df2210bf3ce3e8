namespace WelroLia.Views
{
    /// <summary>
    /// Names the tool groups. The Director uses a member's name as the group's invariant name and
    /// as the text key of its localized name.
    /// </summary>
    public enum ToolGroupEnumerator
    {
        /// <summary>
        /// The group that holds the keyboard test.
        /// </summary>
        InputDevices
    }
}
