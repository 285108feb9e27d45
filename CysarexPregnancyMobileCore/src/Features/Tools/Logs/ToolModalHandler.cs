/*
 * Base class for tool add and edit dialogs. Subclasses register inputs in their constructors, and
 * each input binds a property selector to a form field keyed by its label. The form reads values
 * through GetValue and writes them back through ValueChanged. ValueChanged converts the text
 * response to the property's type by reflection and then publishes ToolValueChanged. SetModalItem
 * must be called before values are read, and Save sends the item to the mediator as a
 * SaveItemCommand.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.PubSub;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
    public abstract class ToolModalHandler<T> : IToolModalHandler<T>, IInputHandler where T : class, IIdentifiable, new()
    {
        /// <summary>
        /// Selectors keyed by label. This stays in step with contents because AddInput fills both
        /// and ClearContents empties both.
        /// </summary>
        private readonly Dictionary<string, Expression<Func<T, object>>> keyMap;
        /// <summary>
        /// Form field descriptions in the order they were registered; GetModalContents returns this
        /// same list.
        /// </summary>
        private readonly List<ContentDto> contents;
        public abstract string GetTitle();
        protected IAsyncMediator Mediator { get; }
        protected IMessenger Messenger { get; }
        protected T ModalItem { get; set; }

        protected ToolModalHandler(IAsyncMediator mediator)
        {
            Mediator = mediator;
            // The messenger is taken from the App container rather than from the constructor's
            // parameters.
            Messenger = App.Resolve<IMessenger>();
            keyMap = new Dictionary<string, Expression<Func<T, object>>>();
            contents = new List<ContentDto>();
        }

        public virtual string GetValue(string key)
        {
            // Compiles the selector on every call and runs it against ModalItem, so ModalItem must
            // already be set. An unknown key throws KeyNotFoundException.
            var value = keyMap[key].Compile().Invoke(ModalItem);

            if (value == null)
            {
                return string.Empty;
            }

            // The value arrives boxed, so a DateTime? that holds a value shows up as DateTime, and
            // a null one was already handled above. Dates are returned as tick counts, which
            // ValueChanged parses back into dates.
            var type = value.GetType();
            if (type == typeof(DateTime) || type == typeof(DateTime?))
            {
                return ((DateTime)value).Ticks.ToString();
            }

            return value.ToString();
        }

        public virtual void ValueChanged(string key, string response)
        {
            if (ModalItem != null)
            {
                var keyLambda = keyMap[key];
                // A selector on a value-type property is wrapped in a Convert node to reach
                // object, so the member is read from the unary operand. A selector that is not a
                // plain property access fails here.
                var memberExpr = keyLambda.Body as MemberExpression ?? ((UnaryExpression)keyLambda.Body).Operand as MemberExpression;
                var propertyInfo = (PropertyInfo)memberExpr.Member;
                // Date fields come back from the form as tick strings.
                if (propertyInfo.PropertyType == typeof(DateTime) || propertyInfo.PropertyType == typeof(DateTime?))
                {
                    var dateValue = FormHelper.ParseTicksToDate(response);
                    propertyInfo.SetValue(ModalItem, dateValue.Value);
                }
                else if (propertyInfo.PropertyType == typeof(decimal) && string.IsNullOrEmpty(response))
                {
                    // Decimal type can't handle empty.
                    propertyInfo.SetValue(ModalItem, 0.0m);
                }
                else if (propertyInfo.PropertyType == typeof(int) && string.IsNullOrEmpty(response))
                {
                    // An empty numeric response becomes zero because Convert.ChangeType cannot
                    // parse an empty string; the decimal and double branches do the same.
                    propertyInfo.SetValue(ModalItem, 0);
                }
                else if (propertyInfo.PropertyType == typeof(double) && string.IsNullOrEmpty(response))
                {
                    propertyInfo.SetValue(ModalItem, 0D);
                }
                else
                {
                    // Other responses go through Convert.ChangeType with the current culture, so
                    // '12' into an int property gives 12. Text that does not parse as the
                    // property's type throws.
                    propertyInfo.SetValue(ModalItem, Convert.ChangeType(response, propertyInfo.PropertyType));
                }

                // Published after every write that gets this far; the message carries no data.
                Messenger.Publish<ToolValueChanged>();
            }
        }

        public virtual List<ContentDto> GetModalContents()
        {
            return contents;
        }

        public virtual List<ContentDto> GetReadOnlyContents()
        {
            // The read-only view reuses the same field list, filled through GetReadOnlyValue,
            // which by default returns GetValue's string.
            return ContentHelper.ConvertToReadonlyContents(contents, GetReadOnlyValue);
        }

        public virtual string GetReadOnlyValue(InputProperties inputProps)
        {
            return GetValue(inputProps.Key);
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void SetModalItem(T item)
        {
            ModalItem = item;
        }

        public virtual void Save()
        {
            // Sends the current ModalItem to the mediator as a SaveItemCommand; validity is a
            // separate call through IsValid.
            Mediator.Execute(new SaveItemCommand<T>(ModalItem));
        }

        public virtual void Cancel()
        {

        }

        /// <summary>
        /// Each input's Key must be unique within the handler, because keyMap.Add throws
        /// ArgumentException on a repeated key.
        /// </summary>
        protected void AddInput(Expression<Func<T, object>> selector, InputProperties inputProperties)
        {
            var content = new ContentDto 
            { 
                Type = inputProperties.Type,
                Properties = inputProperties
            };
            contents.Add(content);
            keyMap.Add(inputProperties.Key, selector);
        }

        /// <summary>
        /// The key, label and placeholder are all the label text, so two inputs with the same label
        /// cannot both be registered.
        /// </summary>
        protected void AddTextInput(Expression<Func<T, object>> selector, string label, bool isNumeric = false)
        {
            var props = new TextProperties
            {
                Type = "Text Input",
                Key = label,
                Label = label,
                Placeholder = label,
                IsNumeric = isNumeric
            };
            AddInput(selector, props);
        }

        protected void AddDateInput(Expression<Func<T, object>> selector, string label, bool includeTime)
        {
            var props = new DateProperties
            {
                Type = "Date Input",
                Key = label,
                Label = label,
                Placeholder = label,
                IncludeTime = includeTime
            };
            AddInput(selector, props);
        }

        /// <summary>
        /// The options and the optional display labels are passed to the radio properties
        /// unchanged.
        /// </summary>
        protected void AddRadioInput(Expression<Func<T, object>> selector, string label, List<string> options, List<string> optionLabels = null)
        {
            var props = new RadioProperties
            {
                Type = "Radio Input",
                DisplayType = "Radio Buttons",
                Key = label,
                Label = label,
                Options = options,
                OptionLabels = optionLabels
            };
            AddInput(selector, props);
        }

        protected void AddCheckboxInput(Expression<Func<T, object>> selector, string label)
        {
            var props = new CheckboxProperties
            {
                Type = "Checkbox Input",
                DisplayType = "Checkbox",
                Label = label,
                Key = label
            };
            AddInput(selector, props);
        }

        /// <summary>
        /// Resets the field list and the key map together so the two stay matched.
        /// </summary>
        public void ClearContents()
        {
            contents.Clear();
            keyMap.Clear();
        }
    }
}
