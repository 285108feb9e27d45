// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): validation results.
using System;

namespace Envoc.Core.Common.Validation
{
    public class ValidationError
    {
        public ValidationError()
        {
        }

        public ValidationError(string propertyName, string errorMessage, object attemptedValue, object customState)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
            AttemptedValue = attemptedValue;
            CustomState = customState;
        }

        public string PropertyName { get; set; }
        public string ErrorMessage { get; set; }
        public object AttemptedValue { get; set; }
        public object CustomState { get; set; }
    }

    /// <summary>Marks a request that needs no validator.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IgnoreValidationAttribute : Attribute
    {
    }
}
