/*
 * Describes how one IFC value type is entered: its type name, a string validator, and the kind of
 * input control it needs.
 */
using System;

namespace RaldaDor.bsDDConnectAPI.Services
{
    public class ValueInfo
    {
        public enum e_input_type
        {
            e_generic,
            e_boolean,
            e_date,
            e_date_time,
            e_time,
            e_logical
        };

        private string _ifcClassName;
        private Func<string, bool> _validator;
        private e_input_type _inputType;

        public string IfcClassName { get { return _ifcClassName; } }
        public Func<string, bool> Validator { get { return _validator; } }
        /// <summary>
        /// Only InputType can change after construction; the name and validator are fixed.
        /// </summary>
        public e_input_type InputType { get { return _inputType; } set { _inputType = value; } }

        public ValueInfo(string ifcClassName, Func<string, bool> validator, e_input_type inputType)
        {
            _ifcClassName = ifcClassName;
            _validator = validator;
            _inputType = inputType;
        }
    }
}
