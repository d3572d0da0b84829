/*
 * Looks up localized strings by id in the embedded Language resource set of the toEngraver
 * assembly, creating one shared ResourceManager lazily on the first request.
 */
#region

using System.Globalization;
using System.Resources;

#endregion

namespace Resources
{
    internal class ResManager
    {
        private static ResourceManager _resource;

        public static string GetString(string id, CultureInfo culture)
        {
            if (_resource == null)
            {
                _resource = new ResourceManager("toEngraver.Resources.Language",
                                                typeof (toEngraver.toEngraver).Assembly);
            }

            if (_resource == null)
            {
                return string.Empty;
            }

            // Falls back through parent cultures and yields null when no resource matches the id.
            return _resource.GetString(id, culture);
        }
    }
}
