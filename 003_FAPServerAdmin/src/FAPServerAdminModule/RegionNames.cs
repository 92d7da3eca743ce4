namespace FAPServerAdminModule
{
    /// <summary>the names of the shell's regions that the controllers fill</summary>
    public static class RegionNames
    {
        public const string ContentRegion = "ContentRegion";
        public const string InspectorRegion = "InspectorRegion";
        public const string ChildWindowRegion = "ChildWindowRegion";
    }
}
