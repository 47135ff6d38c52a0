using System;
using System.Resources;

namespace GaldeLia.Controls
{
    /// <summary>
    /// This class is a helper class used when presenting enum data to the user. This class helps
    /// xlate enums to text and vice-versa.
    /// </summary>
    public sealed class LocalizeEnum
    {
        /// <summary>
        /// Hide the default constructor of the class, since no instances are allowed,
        /// all functions must be static.
        /// </summary>
        LocalizeEnum() { }

        /// <summary>
        /// Returns the description based on the resource manager and the passed enum.
        /// The resource manager should contain the description of the enum as its local strings.
        /// </summary>
        /// <param name="value">Value of the enum type.</param>
        /// <param name="resourceManager">ResourceManager object where the global strings are located.</param>
        /// <returns>Description of the enum value in the global culture.</returns>
        public static string GetDescription(Enum value, ResourceManager resourceManager)
        {
            // The enum member name is used as the resource key. A missing key gives whatever
            // ResourceManager.GetString returns for it.
            return resourceManager.GetString(value.ToString());
        }

        /// <summary>
        /// Returns the enum that matches the description passed. The descriptions are looked up
        /// in the resource manager by the names of the enum values.
        /// </summary>
        /// <param name="type">Typeof enum to enumerate over.</param>
        /// <param name="description">Description of the enum to look to match for in the current culture.</param>
        /// <param name="resourceManager">ResourceManager object where the global strings are located.</param>
        /// <returns>Enum that matches the driven description or null if no enum is found.</returns>
        public static object GetEnum(Type type, string description, ResourceManager resourceManager)
        {
            // This is a linear search over the values. With two values sharing a description, the
            // first in GetValues order wins. Null is returned when nothing matches, so callers
            // must check before casting.
            foreach (Enum value in Enum.GetValues(type))
            {
                if (resourceManager.GetString(value.ToString()) == description)
                {
                    return value;
                }
            }
            return null;
        }
    }
}
