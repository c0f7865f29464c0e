/*
 * Checks that resource classes yield the expected text when read the way the application reads
 * them. The three paths are reflection over static string properties, validation attributes that
 * name a resource, and the Get method and indexer of ApplicationResourses. Each test only reads
 * values and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Online.SolleVia.Resources;
using Xunit;

namespace OnlineOrdering.Tests
{
    public class ResourcesTests
    {
        // The same reflection read as ComboFunctions.GetStatesList / GetSecurityQuestionsList.
        private static List<string> ReadStrings(Type type)
        {
            // Only string-typed properties are kept, and GetValue with a null target works only
            // for static properties, so an instance string property would make this call throw.
            return (from propertyInfo in type.GetProperties()
                    where propertyInfo.PropertyType.Equals(typeof(string))
                    select (string)propertyInfo.GetValue(null, null)).ToList();
        }

        [Fact]
        public void StatesAndSecurityQuestionsReadByReflectionComeFromTheResx()
        {
            var states = ReadStrings(typeof(States));
            Assert.Equal(59, states.Count);
            Assert.DoesNotContain(null, states);
            Assert.Equal("Alaska", states.First());
            Assert.Contains("Puerto Rico", states);

            var questions = ReadStrings(typeof(SecurityQuestions));
            Assert.NotEmpty(questions);
            Assert.DoesNotContain(null, questions);
        }

        [Fact]
        public void ValidationAttributesFormatTheResourceMessages()
        {
            var required = new RequiredAttribute { ErrorMessageResourceType = typeof(ValidationErrorResources), ErrorMessageResourceName = "ValidationErrorRequiredField" };
            // StringLengthAttribute formats its message with the field name, the maximum and the
            // minimum as arguments 0, 1 and 2, so the expected text shows the resource placing 7
            // before 50.
            var length = new StringLengthAttribute(50) { MinimumLength = 7, ErrorMessageResourceType = typeof(ValidationErrorResources), ErrorMessageResourceName = "ValidationErrorBadPasswordLength" };

            Assert.Equal("The Password field is required.", required.FormatErrorMessage("Password"));
            Assert.Equal("The Password must be between 7 and 50 characters long.", length.FormatErrorMessage("Password"));
            Assert.False(string.IsNullOrEmpty(ErrorResources.ErrorBadUserNameOrPassword));
        }

        [Fact]
        public void ApplicationResoursesGetAndIndexerReadTheSameKeys()
        {
            var language = new ApplicationResourses();

            Assert.Equal("Welcome", language.Get("Login_WelcomeText"));
            Assert.Equal("OK", language["OKButtonText"]);
            Assert.Equal("The item X (type 1, code 2) could not be found.", string.Format(language.Get("SalesItemNotFoundMessage"), "X", 1, 2));
        }
    }
}
