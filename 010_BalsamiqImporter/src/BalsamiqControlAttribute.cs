/*
 * Tags a converter class with the control identifier string it handles, which is kept in
 * ControlId.
 */
using System;

namespace Balsamiq.Importer
{
    public class BalsamiqControlAttribute : Attribute
    {
        public BalsamiqControlAttribute(string controlId)
        {
            ControlId = controlId;
        }

        public string ControlId { get; set; }
    }
}
