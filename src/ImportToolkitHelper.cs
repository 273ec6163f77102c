using System;

namespace ImportToolkit
{
    public class ImportToolkitHelper
    {
        /// <summary>
        /// Gets the target type from its lower-case name, the value of the data type combo.
        /// </summary>
        public static TargetTypeEnum GetTargetType(string type)
        {
            return (TargetTypeEnum)Enum.Parse(typeof(TargetTypeEnum), type, true);
        }
    }
}
