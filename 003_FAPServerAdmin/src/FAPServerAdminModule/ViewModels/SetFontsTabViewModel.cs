/*
 * Backs the Fonts tab of a set by exposing the set, commands that raise add and remove requests
 * for another view model to handle, and optional grouping of the font list by family. Grouping is
 * driven by the GroupingColumns collection, whose changes rebuild the group descriptions of the
 * default collection view over the set's fonts.
 */
namespace FAPServerAdminModule.ViewModels {
  using System.Collections.ObjectModel;
  using System.Windows.Data;
  using cayenne.fapserver;
  using DataContextInterfaces;
  using FAPServerAdmin.Common.ViewModels;
  using log4net;
  using Microsoft.Practices.Prism.Commands;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Events;

  public class SetFontsTabViewModel : ViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Property names to group by; the handler attached in the Set setter mirrors every change into
    /// the font view's grouping.
    /// </summary>
    private readonly ObservableCollection<string> groupingColumns = new ObservableCollection<string>();

    private readonly IEventAggregator eventAggregator;
    private readonly IRegionManager regionManager;

    private ISet set;

    public string HeaderInfo {
      get {
        return "Fonts";
      }
    }

    public ISet Set {
      get {
        return this.set;
      }
      set {
        this.set = value;

        if (this.set != null) {
          var collectionView = CollectionViewSource.GetDefaultView(this.Set.Fonts);
          // Each change clears and re-adds all group descriptions, so a Clear followed by an Add
          // yields exactly the current column list.
          this.GroupingColumns.CollectionChanged += (s, e) => {
            collectionView.GroupDescriptions.Clear();
            foreach (var groupingColumn in this.GroupingColumns) {
              collectionView.GroupDescriptions.Add(new PropertyGroupDescription(groupingColumn));
            }
            collectionView.Refresh();
          };
        }
        NotifyPropertyChanged("Set");
      }
    }

    public ObservableCollection<string> GroupingColumns {
      get { return this.groupingColumns; }
    }

    public System.Windows.Input.ICommand AddCommand { get; private set; }
    public System.Windows.Input.ICommand RemoveCommand { get; private set; }
    public System.Windows.Input.ICommand GroupByFamilyCommand { get; private set; }

    public SetFontsTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator) {
      this.regionManager = regionManager;
      this.eventAggregator = eventAggregator;

      this.AddCommand = new DelegateCommand(this.OnAdd);
      this.RemoveCommand = new DelegateCommand<FAFont>(this.OnRemove);
      this.GroupByFamilyCommand = new DelegateCommand<bool?>(this.OnGroupByFamily);
    }

    private void OnAdd() {
      // Carries no payload; the subscriber opens the font chooser.
      this.eventAggregator.GetEvent<AddFontsToSetEvent>().Publish(null);
    }

    private void OnRemove(FAFont font) {
      this.eventAggregator.GetEvent<RemoveFontFromSetEvent>().Publish(font);
    }

    private void OnGroupByFamily(bool? group) {
      // Example: true raises two changes, Clear and then Add of "FontFamily", leaving one group
      // description; false or null only clears, removing grouping.
      this.GroupingColumns.Clear();

      if (group == true) {
        this.GroupingColumns.Add("FontFamily");
      }
    }
  }
}
