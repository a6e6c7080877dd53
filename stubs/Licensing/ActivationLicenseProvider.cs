// Stand-in for the maker's activation service (001's licence provider). It is not the real
// service and it never grants a licence: no key, setting or file makes it pass.
using System;
using System.ComponentModel;

namespace Licensing2
{
    // 001's LicenseChecker validates this type itself, so it names itself as its provider and refuses.
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class ActivationLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
                throw new LicenseException(type, instance, "No licence: the activation service refused " + type.FullName + ".");
            return null;
        }
    }
}
