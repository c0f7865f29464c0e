using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace OnlineOrdering.Views
{
    public static class DataBindingExtensions
    {
        /// <summary>
        /// Returns the storyboard of the first state that matches both names. Returns null when no
        /// group or state matches.
        /// </summary>
        public static Storyboard FindStoryboard(this FrameworkElement parent, string groupName, string stateName)
        {
            IList visualStateGroups = VisualStateManager.GetVisualStateGroups(parent);
            foreach (VisualStateGroup visualStateGroup in visualStateGroups)
            {
                if (visualStateGroup.Name != groupName)
                    continue;

                foreach (VisualState state in visualStateGroup.States)
                {
                    if (state.Name == stateName)
                        return state.Storyboard;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a one-way data binding.
        /// </summary>
        /// <param name="propertyPath">
        /// The property path to bind data from.
        /// </param>
        /// <returns>
        /// A one-way data binding.
        /// </returns>
        public static Binding CreateOneWayBinding(this INotifyPropertyChanged bindingSource, string propertyPath)
        {
            return bindingSource.CreateOneWayBinding(propertyPath, null);
        }

        /// <summary>
        /// Creates a one-way data binding.
        /// </summary>
        /// <param name="propertyPath">
        /// The property path to bind data from.
        /// </param>
        /// <param name="converter">
        /// The converter to use.
        /// </param>
        /// <returns>
        /// A one-way data binding.
        /// </returns>
        public static Binding CreateOneWayBinding(
            this INotifyPropertyChanged bindingSource,
            string propertyPath,
            IValueConverter converter)
        {
            Binding binding = new Binding();
            binding.Source = bindingSource;
            // With a null converter, values pass through unchanged.
            binding.Path = new PropertyPath(propertyPath);
            binding.Converter = converter;

            return binding;
        }

        /// <summary>
        /// Copies a binding.
        /// </summary>
        /// <param name="binding">
        /// The binding to copy.
        /// </param>
        /// <returns>
        /// The copied binding.
        /// </returns>
        public static Binding CreateCopy(this Binding binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException("binding");
            }

            // Only these settings are copied; every other setting keeps its Binding default.
            Binding bindingCopy = new Binding
                {
                    BindsDirectlyToSource = binding.BindsDirectlyToSource,
                    Converter = binding.Converter,
                    ConverterParameter = binding.ConverterParameter,
                    ConverterCulture = binding.ConverterCulture,
                    Mode = binding.Mode,
                    NotifyOnValidationError = binding.NotifyOnValidationError,
                    Path = binding.Path,
                    UpdateSourceTrigger = binding.UpdateSourceTrigger,
                    ValidatesOnExceptions = binding.ValidatesOnExceptions,
                };

            // A Binding takes only one of ElementName, RelativeSource or Source, so only the first
            // one set, in this order, is copied.
            if (binding.ElementName != null)
            {
                bindingCopy.ElementName = binding.ElementName;
            }
            else if (binding.RelativeSource != null)
            {
                bindingCopy.RelativeSource = binding.RelativeSource;
            }
            else
            {
                bindingCopy.Source = binding.Source;
            }

            return bindingCopy;
        }
    }
}
