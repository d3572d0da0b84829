/*
 * Holds one process-wide culture, reached through getInstance, which other code can read or
 * replace by name; it starts as en-US.
 */
#region

using System.Globalization;

#endregion

namespace UI
{
    public class Curture
    {
        private CultureInfo _cultureInfo;
        private static Curture _Culture;

        /// <summary>
        /// Creates the shared instance on the first call; later calls return that same object.
        /// </summary>
        public static Curture getInstance()
        {
            if (_Culture == null)
            {
                _Culture = new Curture();
            }

            return _Culture;
        }

        public Curture()
        {
            _cultureInfo = CultureInfo.CreateSpecificCulture("en-us");
        }

        public CultureInfo GetCurture()
        {
            return _cultureInfo;
        }

        /// <summary>
        /// A neutral name such as fr yields its specific culture fr-FR; an unknown name throws and
        /// leaves the current culture unchanged.
        /// </summary>
        public void SetCurture(string sCultureName)
        {
            _cultureInfo = CultureInfo.CreateSpecificCulture(sCultureName);
        }
    }
}
