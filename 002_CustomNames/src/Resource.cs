/*
 * Creates one ResourceManager for the CustomNames.Resource strings of this assembly on first use
 * and returns that same instance afterwards.
 */
using System.Resources;

namespace CustomNames
{
    /// <summary>The strings of Resource.resx.</summary>
    internal class Resource
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("CustomNames.Resource", typeof(Resource).Assembly);
                return _resourceManager;
            }
        }
    }
}
