/*
 * Builds lists of display strings by reflecting over the public string properties of the States
 * and SecurityQuestions resource classes and reading each one as a static value. The same query
 * backs a ready-made states ComboBox and two list helpers, and the lists follow the order in which
 * reflection returns the properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Online.SolleVia.Resources;

namespace OnlineOrdering.ViewModels
{
    public class ComboFunctions
    {
        public static ComboBox CreateComboBoxWithStates()
        {
            // The query is lazy. The reflection runs when the ComboBox enumerates ItemsSource, not
            // when this method returns.
            IEnumerable<string> states = from propertyInfo in typeof (States).GetProperties()
                                         where propertyInfo.PropertyType.Equals(typeof (string))
                                         select (string) propertyInfo.GetValue(null, null);
            
            var combo = new ComboBox
            {
                MaxDropDownHeight = 150,
                ItemsSource = states,
            };
            return combo;
        }

        public static List<string> GetStatesList()
        {
            // ToList runs the reflection once, so callers get a fixed snapshot rather than a
            // query.
            var states = (from propertyInfo in typeof(States).GetProperties()
                                         where propertyInfo.PropertyType.Equals(typeof(string))
                                         select (string)propertyInfo.GetValue(null, null)).ToList();
            return states;
        }

        public static List<string> GetSecurityQuestionsList()
        {
            var questions = (from propertyInfo in typeof(SecurityQuestions).GetProperties()
                                         where propertyInfo.PropertyType.Equals(typeof(string))
                                         select (string)propertyInfo.GetValue(null, null)).ToList();
            return questions;
        }
    }
}
