using DropoffOnCounter.Models;
using System.Linq;

namespace DropoffOnCounter.Extension
{
    public static class FeatureSettingExtentions
    {
        /// <summary>
        /// True when MasterData.features holds the name (any letter case) switched on.
        /// </summary>
        public static bool FeatureActive(this string featureName)
        {
            return MasterData.features?.FeatureSettings?.FirstOrDefault(x => x.Name.ToLower() == featureName.ToLower())?.Active == true;
        }
    }
}
