namespace Jaldavia.VIEW
{
    /// <summary>
    /// Takes a new number in place of the original one; OK accepts it.
    /// </summary>
    public class AskNumpad : AskVirtualKB
    {
        /// <summary>
        /// The original value, shown above the new one.
        /// </summary>
        public string AskOrgV { get { return AskText; } set { AskText = value; } }

        public string AskTitle { get { return Text; } set { Text = value; } }

        public string AskNewV => AskValue;
    }
}
