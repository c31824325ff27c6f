/*
 * Validation results are carried as ErrorMessage objects, each holding a numeric code, text and a
 * severity from PerechenErrorMessageType. ErrorMessageList collects them in insertion order,
 * taking them one at a time or in bulk. It skips a null message passed singly and renders the
 * texts one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VELLABEX.Domain.Perechen.BLL.Validation
{
    public enum PerechenErrorMessageType
    {
        Critical,
        Normal,
        Monitoring
    }

    public class ErrorMessage
    {
        public PerechenErrorMessageType Type { get; set; }
        public string Text { get; set; }
        public int Code { get; set; }

        public ErrorMessage(int code, string text, PerechenErrorMessageType type)
        {
            Code = code;
            Text = text;
            Type = type;
        }
    }


    public class ErrorMessageList
    {
        private readonly List<ErrorMessage> errorsList;

        public bool HasMessages
        {
            get { return errorsList.Count > 0; }
        }

        public List<ErrorMessage> ErrorList
        {
            // Returns a new list on each call, so changes a caller makes to the result leave the
            // stored messages untouched.
            get { return new List<ErrorMessage>(errorsList); }
        }

        public ErrorMessageList()
        {
            errorsList = new List<ErrorMessage>();
        }

        public void AddMessage(string message, int code)
        {
            // Messages added through this overload always get Normal severity.
            errorsList.Add(new ErrorMessage(code, message, PerechenErrorMessageType.Normal));
        }

        public void AddMessage(ErrorMessage errorMessage)
        {
            if (errorMessage == null) return;
            errorsList.Add(errorMessage);
        }

        public void AddRange(List<ErrorMessage> messagesList)
        {
            // Unlike the single-message overload, null entries inside the given list are added as
            // they are.
            errorsList.AddRange(messagesList);
        }

        public void Clear()
        {
            errorsList.Clear();
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            foreach (ErrorMessage err in errorsList)
            {
                // Only Text is written, each ending in a line break; code and severity are left
                // out.
                result.AppendLine(string.Format("{0}", err.Text));
            }
            return result.ToString();
        }
    }

}
