// Stand-in for the licence server that the real host asks for extension licences. No licence
// can be had here, so it refuses every request; licensed processors and hosts are not run.
using System;
using Mongoose.Common.Data.Licensing;

namespace LicenseServer.Stub
{
    public class RefusingLicenseEnforcer : ILicenseEnforcer
    {
        public ExtensionLicense LoadLicense(Type extensionType) =>
            throw new UnauthorizedAccessException($"No licence is available for {extensionType?.FullName}.");
    }
}
