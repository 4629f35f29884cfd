/*
 * Pairs a name and its text value with a DataType in one small value type, filled by the
 * constructor.
 */
using System;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public struct BusinessPageData
    {
        public BusinessPageData(string name, string value, DataType type)
        {
            Name = name;
            Value = value;
            Type = type;
        }

        public string Name;

        public string Value;

        public DataType Type;
    }
}
