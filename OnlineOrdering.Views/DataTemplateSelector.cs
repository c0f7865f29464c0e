/*
 * Chooses ContentTemplate again whenever Content changes by calling SelectTemplate with the new
 * content. Subclasses override SelectTemplate, and this base version returns null.
 */
using System.Windows;
using System.Windows.Controls;

namespace OnlineOrdering.Views
{
    public abstract class DataTemplateSelector : ContentControl
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            base.ContentTemplate = SelectTemplate(newContent, this);
        }
    }

}
