namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of customer
    /// </summary>
    public class FACustomer : cayenne.fapserver.auto._FACustomer
    {
        /// <summary>
        /// Adds nothing, so a new instance is exactly as _FACustomer's constructor leaves it.
        /// </summary>
        public FACustomer()
        {
        }
    }
}
