// Stands in for the Silverlight 5 non-visual runtime types that 007 names: System.Windows
// FrameworkElement and the VisualStateManager parts ExtensionMethods.FindStoryboard reads,
// Visibility, Media.Animation.Storyboard, and ComponentModel.DesignerProperties.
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
        Visible,
        Collapsed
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
