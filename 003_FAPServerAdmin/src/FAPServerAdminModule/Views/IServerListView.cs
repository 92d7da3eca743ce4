namespace FAPServerAdminModule.Views
{
    /// <summary>the source list of servers</summary>
    public interface IServerListView
    {
    }
}
