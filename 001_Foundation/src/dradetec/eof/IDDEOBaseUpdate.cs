namespace dradetec.eof
{
    /// <summary>
    /// one pending join edit of an object: addTo or removeFrom joinName, with the member as Argument
    /// </summary>
    public class IDDEOBaseUpdate
    {
        public string Action { get; set; }
        public string JoinName { get; set; }
        public object Argument { get; set; }

        /// <summary>
        /// Builds an edit with the given action and join name, storing the object as Argument.
        /// </summary>
        public static IDDEOBaseUpdate updateAction(string action, string joinName, IDDEOBase obj)
        {
            return new IDDEOBaseUpdate { Action = action, JoinName = joinName, Argument = obj };
        }

        /// <summary>
        /// Exact, case-sensitive match; any other Action, including null, returns false.
        /// </summary>
        public bool isAddTo()
        {
            return Action == "addTo";
        }
    }
}
