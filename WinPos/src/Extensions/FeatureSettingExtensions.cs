/*
 * Checks and changes per-branch feature flags. The three lookup methods share one pattern: on
 * first use they fetch the branch's settings for one FeatureType (POSServerless, Common or
 * DropOff) from FeatureService and cache them in a static field on Master, then match the
 * requested name case-insensitively and report its Active flag. A failed fetch returns false and
 * leaves the cache null, so the next call fetches again. The two update methods build an
 * UpdateFeatureSetting scoped to the current branch under the POSServerless app and send it. They
 * do not touch the cached settings, so lookups keep returning old values until Master's fields are
 * reset.
 */
using WinPos.Models.Feature;
using WinPos.Models;
using WinPos.Services;
using System.Collections.Generic;
using System.Linq;

namespace WinPos.Extensions
{
    public static class FeatureSettingExtensions
    {
        public static bool FeatureActive(this string featureName)
        {
            if (Master.features == null)
            {
                var service = new FeatureService();
                Master.features = service.GetFeatureSettings(Master.oProfile.branchId, FeatureType.POSServerless);
                if (Master.features == null)
                {
                    return false;
                }
            }

            // A null FeatureSettings list makes ?. yield null, and a name matching no setting also
            // gives null; both end as false below.
            var feature = Master.features
                .FeatureSettings?
                .FirstOrDefault(x => x.Name.ToLower() == featureName.ToLower());

            // A feature that is present but inactive returns false, so only a present, active
            // entry gives true.
            return feature != null && feature.Active;
        }

        /// <summary>
        /// Both the stored name and featureName are lowered here, so names match
        /// case-insensitively.
        /// </summary>
        public static bool FeatureCommonActive(this string featureName)
        {
            if (Master.featureCommon == null)
            {
                var service = new FeatureService();
                Master.featureCommon = service.GetFeatureSettings(Master.oProfile.branchId, FeatureType.Common);
                if (Master.featureCommon == null)
                {
                    return false;
                }
            }

            // Same null handling as FeatureActive: a missing list or an unmatched name gives
            // false.
            var feature = Master.featureCommon
                .FeatureSettings?
                .FirstOrDefault(x => x.Name.ToLower() == featureName.ToLower());

            return feature != null && feature.Active;
        }

        /// <summary>
        /// Same lookup against the DropOff settings, with the same case-insensitive match.
        /// </summary>
        public static bool FeatureActiveDropOff(this string featureName)
        {
            if (Master.featureDropOff == null)
            {
                var service = new FeatureService();
                Master.featureDropOff = service.GetFeatureSettings(Master.oProfile.branchId, FeatureType.DropOff);
                if (Master.featureDropOff == null)
                {
                    return false;
                }
            }

            // A missing list or an unmatched name gives false here as well.
            var feature = Master.featureDropOff
                .FeatureSettings?
                .FirstOrDefault(x => x.Name.ToLower() == featureName.ToLower());

            return feature != null && feature.Active;
        }

        /// <summary>
        /// Sends two POSServerless settings for this branch in one request: UsedSFLicensePlate
        /// switched on and SkipUsingAdobeAcrobat set to isPortrait. For example, true enables both,
        /// while false enables the first and disables the second. Returns the service's result as
        /// is.
        /// </summary>
        public static bool UpdateFeatureLicencePlateActive(this bool isPortrait)
        {
            var inputData = new UpdateFeatureSetting
            {
                Branches = new List<string>{Master.oProfile.branchId},
                AllBranches = false,
                AppFeatureSettings = new List<AppFeatureSetting>()
                {
                     new AppFeatureSetting()
                     {
                         AppName = FeatureType.POSServerless,
                         FeatureSettings = new List<FeatureSetting>()
                     }
                }
            };
            inputData.AppFeatureSettings[0].FeatureSettings.Add(new FeatureSetting()
            {
                Active = true,
                Name = FeatureNames.UsedSFLicensePlate
            });

            inputData.AppFeatureSettings[0].FeatureSettings.Add(new FeatureSetting()
            {
                Active = isPortrait,
                Name = FeatureNames.SkipUsingAdobeAcrobat
            });

            var serviceFeature = new FeatureService();
            return serviceFeature.UpdateFeatureSettings(inputData);
        }

        /// <summary>
        /// Sets every listed feature to the same isActive value in one request for this branch.
        /// Duplicate names are sent as separate entries, and an empty list sends a request with no
        /// settings.
        /// </summary>
        public static bool UpdateFeatureActive(this List<string> listFeaturesNmae, bool isActive)
        {
            var inputData = new UpdateFeatureSetting
            {
                Branches = new List<string> { Master.oProfile.branchId },
                AllBranches = false,
                AppFeatureSettings = new List<AppFeatureSetting>()
                {
                     new AppFeatureSetting()
                     {
                         AppName = FeatureType.POSServerless,
                         FeatureSettings = new List<FeatureSetting>()
                     }
                }
            };

            foreach (var featureName in listFeaturesNmae)
            {
                inputData.AppFeatureSettings[0].FeatureSettings.Add(new FeatureSetting()
                {
                    Active = isActive,
                    Name = featureName
                });
            }

            var serviceFeature = new FeatureService();
            return serviceFeature.UpdateFeatureSettings(inputData);
        }
    }
}
