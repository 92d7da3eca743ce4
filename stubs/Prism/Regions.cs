// Stand-in for Prism 5's Microsoft.Practices.Prism.Regions (and IActiveAware, IModule): regions host their
// views in the controls that name them through the attached RegionName property.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Practices.Prism
{
    public interface IActiveAware
    {
        bool IsActive { get; set; }
        event EventHandler IsActiveChanged;
    }
}

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }
}

namespace Microsoft.Practices.Prism.Mvvm
{
    // named in using lines only; a type keeps the namespace in the assembly
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.Practices.Prism.Regions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RegionMemberLifetimeAttribute : Attribute
    {
        /// <summary>
        /// KeepAlive defaults to false and nothing here reads it. In Prism it defaults to true, and
        /// when it is false a deactivated view is removed from its region.
        /// </summary>
        public bool KeepAlive { get; set; }
    }

    public interface IRegion
    {
        object Context { get; set; }
        IEnumerable<object> Views { get; }
        IEnumerable<object> ActiveViews { get; }
        void Add(object view);
        void Add(object view, string viewName);
        void Remove(object view);
        void Activate(object view);
        void Deactivate(object view);
        object GetView(string viewName);
    }

    public interface IRegionCollection
    {
        IRegion this[string regionName] { get; }
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
        IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);
    }

    /// <summary>a named set of views; a ContentControl host shows the active view, an ItemsControl host all of them</summary>
    public class Region : IRegion
    {
        private readonly List<KeyValuePair<string, object>> views = new List<KeyValuePair<string, object>>();
        private readonly List<object> activeViews = new List<object>();
        private object context;
        private FrameworkElement host;

        public object Context
        {
            get { return context; }
            set
            {
                context = value;
                if (host != null && value != null)
                {
                    RegionManager.SetRegionContext(host, value);
                }
            }
        }

        public IEnumerable<object> Views { get { return views.Select(v => v.Value).ToList(); } }

        public IEnumerable<object> ActiveViews { get { return activeViews.ToList(); } }

        internal FrameworkElement Host
        {
            get { return host; }
            set
            {
                host = value;
                if (host is ItemsControl)
                {
                    ((ItemsControl)host).Items.Clear();
                    views.ForEach(v => ((ItemsControl)host).Items.Add(v.Value));
                }
                Context = context;
                show();
            }
        }

        public void Add(object view)
        {
            Add(view, null);
        }

        /// <summary>
        /// Duplicate names and views are accepted here, and GetView returns the first match,
        /// whereas Prism throws on both. An ItemsControl host activates only the first view,
        /// whereas Prism treats every view of such a region as active.
        /// </summary>
        public void Add(object view, string viewName)
        {
            views.Add(new KeyValuePair<string, object>(viewName, view));
            if (host is ItemsControl)
            {
                ((ItemsControl)host).Items.Add(view);
            }
            if (host is ContentControl && activeViews.Count == 0 || host is ItemsControl && activeViews.Count == 0)
            {
                Activate(view);
            }
        }

        /// <summary>
        /// Removing a view that is not in the region does nothing here; Prism throws an
        /// ArgumentException.
        /// </summary>
        public void Remove(object view)
        {
            Deactivate(view);
            views.RemoveAll(v => v.Value == view);
            if (host is ItemsControl)
            {
                ((ItemsControl)host).Items.Remove(view);
            }
        }

        public void Activate(object view)
        {
            if (!(host is ItemsControl) || host is Selector)
            {
                activeViews.Where(v => v != view).ToList().ForEach(Deactivate);
            }
            if (!activeViews.Contains(view))
            {
                activeViews.Add(view);
            }
            setActive(view, true);
            show();
        }

        public void Deactivate(object view)
        {
            if (activeViews.Remove(view))
            {
                setActive(view, false);
                show();
            }
        }

        public object GetView(string viewName)
        {
            return views.Where(v => v.Key == viewName).Select(v => v.Value).FirstOrDefault();
        }

        private static void setActive(object view, bool active)
        {
            IActiveAware aware = view as IActiveAware ?? ((view as FrameworkElement)?.DataContext as IActiveAware);
            if (aware != null)
            {
                aware.IsActive = active;
            }
        }

        private void show()
        {
            object active = activeViews.LastOrDefault();
            if (host is ContentControl)
            {
                ((ContentControl)host).Content = active;
            }
            else if (host is Selector && active != null)
            {
                ((Selector)host).SelectedItem = active;
            }
        }
    }

    public class RegionManager : IRegionManager, IRegionCollection
    {
        /// <summary>
        /// One static table serves every RegionManager instance.
        /// </summary>
        private static readonly Dictionary<string, Region> regions = new Dictionary<string, Region>();
        private static readonly Dictionary<string, List<Func<object>>> registered = new Dictionary<string, List<Func<object>>>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, onRegionNameChanged));

        /// <summary>the region's context, inherited by the views that the region's host shows</summary>
        public static readonly DependencyProperty RegionContextProperty = DependencyProperty.RegisterAttached(
            "RegionContext", typeof(object), typeof(RegionManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static string GetRegionName(DependencyObject target)
        {
            return (string)target.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject target, string value)
        {
            target.SetValue(RegionNameProperty, value);
        }

        public static object GetRegionContext(DependencyObject target)
        {
            return target.GetValue(RegionContextProperty);
        }

        public static void SetRegionContext(DependencyObject target, object value)
        {
            target.SetValue(RegionContextProperty, value);
        }

        private static Region region(string name)
        {
            Region result;
            if (!regions.TryGetValue(name, out result))
            {
                result = new Region();
                regions[name] = result;
            }
            return result;
        }

        private static void onRegionNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            string name = (string)e.NewValue;
            if (name == null || !(target is FrameworkElement))
            {
                return;
            }
            Region hosting = region(name);
            hosting.Host = (FrameworkElement)target;
            List<Func<object>> creators;
            if (hosting.Views.Count() == 0 && registered.TryGetValue(name, out creators))
            {
                creators.ForEach(create => hosting.Add(create()));
            }
        }

        public IRegionCollection Regions { get { return this; } }

        /// <summary>
        /// An unknown name yields a new empty region here; Prism's region collection throws a
        /// KeyNotFoundException.
        /// </summary>
        public IRegion this[string regionName] { get { return region(regionName); } }

        public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate)
        {
            List<Func<object>> creators;
            if (!registered.TryGetValue(regionName, out creators))
            {
                creators = new List<Func<object>>();
                registered[regionName] = creators;
            }
            creators.Add(getContentDelegate);
            Region existing = region(regionName);
            if (existing.Host != null)
            {
                existing.Add(getContentDelegate());
            }
            return this;
        }
    }
}
