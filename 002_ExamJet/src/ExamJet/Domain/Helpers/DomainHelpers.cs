/*
 * Reads display data from attributes on enum members by reflection, and turns RTF into plain text.
 */
using System;
using System.Windows.Forms;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Domain.Helpers
{
    public static class DomainHelpers
    {
        public static string GetStringValue(this Enum value)
        {
            string output = null;
            var type = value.GetType();

            // ToString gives the member name for a defined value. An undefined value such as
            // (QuestionTypes)42 gives "42", so GetField returns null and the next line throws.
            var field = type.GetField(value.ToString());

            var attributes = field.GetCustomAttributes(typeof(StringValue), false) as StringValue[];

            // Returns null when the member has no StringValue attribute.
            if (attributes.Length > 0)
            {
                output = attributes[0].Value;
            }

            return output;
        }

        /// <summary>
        /// Same steps as GetStringValue, but reads AccessDeniedText and is not an extension method.
        /// </summary>
        public static string GetAccessDeniedText(Enum value)
        {
            string output = null;
            var type = value.GetType();

            var field = type.GetField(value.ToString());

            var attributes = field.GetCustomAttributes(typeof(AccessDeniedText), false) as AccessDeniedText[];

            if (attributes.Length > 0)
            {
                output = attributes[0].Value;
            }

            return output;
        }

        public static string ConvertRtfToText(string text)
        {
            try
            {
                // Loads the string as RTF into a Windows Forms RichTextBox and takes its trimmed
                // plain text. If any step throws, the input comes back unchanged.
                using (var box = new RichTextBox {Rtf = text})
                    text = box.Text.Trim();
            }
            catch (Exception)
            {
                return text;
            }

            return text;
        }

        public static int GetOrderNoValue(this Enum value)
        {
            var output = 0;
            var type = value.GetType();

            var field = type.GetField(value.ToString());

            var attributes = field.GetCustomAttributes(typeof(OrderNo), false) as OrderNo[];

            // Leaves 0 when the attribute is absent, so a missing OrderNo cannot be told apart
            // from OrderNo(0).
            if (attributes.Length > 0)
            {
                output = attributes[0].Value;
            }

            return output;
        }
    }
}
