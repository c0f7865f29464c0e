// Stands in for the Silverlight 5 non-visual runtime types that 007 names: System.Windows
// FrameworkElement and the VisualStateManager parts ExtensionMethods.FindStoryboard reads,
// Visibility and GridLength (the package window's panels and column), Media.Animation.Storyboard,
// and ComponentModel.DesignerProperties.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace System.Windows
{
    public class FrameworkElement
    {
    }

    public static class VisualStateManager
    {
        // The VisualStateGroups attached property: one list per element.
        private static readonly ConditionalWeakTable<FrameworkElement, List<VisualStateGroup>> groups = new ConditionalWeakTable<FrameworkElement, List<VisualStateGroup>>();

        public static Collections.IList GetVisualStateGroups(FrameworkElement obj)
        {
            return groups.GetOrCreateValue(obj);
        }
    }

    public class VisualStateGroup
    {
        public string Name { get; set; }

        public Collections.IList States { get; } = new List<VisualState>();
    }

    public class VisualState
    {
        public string Name { get; set; }

        public Media.Animation.Storyboard Storyboard { get; set; }
    }

    public enum Visibility
    {
        Visible = 0,
        Collapsed = 1
    }

    public enum GridUnitType
    {
        Auto = 0,
        Pixel = 1,
        Star = 2
    }

    public struct GridLength
    {
        private readonly double value;
        private readonly GridUnitType type;

        public GridLength(double value, GridUnitType type)
        {
            this.value = value;
            this.type = type;
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        // False at run time; a designer host sets it.
        public static bool IsInDesignTool { get; set; }
    }
}
