/*
 * Holds one configuration entry as a section and key whose value is kept as text, with display
 * text, a description and required or secret flags.
 */
using Shared.Common.Enum;
using System;

namespace Shared.Common.Entities
{
    public class Config
    {
        /// <summary>
        /// ToString stores the enum member's name, not its number.
        /// </summary>
        public string Section { get; set; } = G.Section.WMS.ToString();
        public string Key { get; set; }
        public string? Value { get; set; }
        public string DisplayName { get; set; }
        public string? DisplayValue { get; set; }
        public string? Description { get; set; }
        public bool Required { get; set; } = true;
        public bool IsSecret { get; set; } = false;
        public string ValueType { get; set; } = "string"; // int, bool, decimal, json
    }
}
