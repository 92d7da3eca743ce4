using System.Windows;

namespace FAPServerAdmin
{
    /// <summary>the main window, with the regions that the modules fill</summary>
    public partial class Shell : Window
    {
        public Shell()
        {
            InitializeComponent();
        }
    }
}
