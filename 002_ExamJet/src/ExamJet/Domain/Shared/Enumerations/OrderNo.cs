/*
 * Three attribute classes, each holding one read-only value set by its constructor. DomainHelpers
 * reads them from enum members by reflection.
 */
using System;

namespace ExamJet.Domain.Shared.Enumerations
{
    /// <summary>
    /// Gives an enum member an int, read by GetOrderNoValue, which returns 0 when the attribute is
    /// absent.
    /// </summary>
    public class OrderNo : Attribute
    {
        readonly int _value;

        public OrderNo(int value)
        {
            _value = value;
        }

        public int Value
        {
            get { return _value; }
        }
    }

    /// <summary>
    /// Holds the message that DomainHelpers.GetAccessDeniedText returns for a permission member.
    /// </summary>
    public class AccessDeniedText : Attribute
    {
        readonly string _value;

        public AccessDeniedText(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }

    /// <summary>
    /// Display label of an enum member; read by DomainHelpers.GetStringValue.
    /// </summary>
    public class StringValue : Attribute
    {
        readonly string _value;

        public StringValue(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
